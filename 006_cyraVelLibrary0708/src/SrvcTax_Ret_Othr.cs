/*
 * Stores a generic row of return details keyed by Cust_Id, Premise_Ctr and P_Fix_Cd, which all
 * refer to SrvcTax_Ret_Mn, plus R_Module and Ctr. The row has 23 amount slots, six string slots
 * and four date slots, all nullable columns. Each date slot has a string twin that converts
 * through Common0708.UtilsDate and carries the TextBox attribute for form binding. Several
 * properties with no Mysql column derive values: Month and its names reinterpret Ctr as a month,
 * Clause4BStr uses Ctr as an index into a parameter list, Tot_Amt sums the amounts, and three
 * properties read R_Amt1 to R_Amt3 as coded choices. MonthReplacements is a static helper that
 * fills a replacement dictionary with short month names.
 */
using System;
using System.Collections.Generic;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using System.Windows.Forms;

using DATE_NOTIFY = System.Collections.Generic.KeyValuePair<System.DateTime, string>;
using DATE_NOTIFY_COLL = System.Collections.Generic.Dictionary<System.DateTime, string>;

namespace cyraVel.Library0708
{
    // Holds Cust and Document Details
    [Serializable()]
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]    //DB changes to InnoDB
    public class SrvcTax_Ret_Othr
    {
        #region List of Normal Constants
        

        #region Type of Clause

        /// <summary>
        /// Two-character clause type codes, grouped here as public constants for callers to use.
        /// </summary>
        public const string Othrs_3Othr = "3O";
        public const string ChrgdVal_3F1 = "F1";
        public const string ChrgdAmt_3F2 = "F2";
        
        public const string PdST_EC_4A1 = "A1";
        public const string Chlln_4A2 = "A2";

        public const string DocDtls_4B = "4B";

        public const string CnvtSTax_5B1 = "B1";
        public const string CnvtECss_5B2 = "B2";

        public const string IsdSTax_6A = "6A";
        public const string IsdECss_6B = "6B";
        #endregion

        #region New Schedule 2B Constants
        #endregion
        #endregion

        /// <summary>
        /// THis is the single method that should be used everywere to prepare 
        /// Clause Other Details TO Old/RegVer
        /// </summary>
        /// <param name="pItems"></param>
        /// <returns></returns>
        public static SrvcTax_Ret_Othr[] ConstructGridDisplayData(SrvcTax_Ret_Othr[] pItems, string pModule)
        {
            List<SrvcTax_Ret_Othr> retColl = new List<SrvcTax_Ret_Othr>();

            return retColl.ToArray();

        }

        // Fills short month names keyed "Month.<counter>" for the given months
        public static void MonthReplacements(Dictionary<string, string> pRepl, int[] months, int ctr)
        {

            // Each month number becomes the first day of that month in year
            // Common0708.Constants.SYr, and its short name is stored under "Month.<ctr>". Example:
            // months {4, 5} with ctr 1 give "Month.1" = "Apr" and "Month.2" = "May" in an English
            // culture, since ToString uses the current culture. Existing keys are overwritten. ctr
            // is passed by value, so the caller's counter does not advance. An empty array leaves
            // the dictionary unchanged, and a month outside 1 to 12 makes the DateTime constructor
            // throw ArgumentOutOfRangeException.
            foreach (int item in months)
            {
                DateTime dt = new DateTime(Common0708.Constants.SYr, item, 1);
                pRepl["Month." + ctr] = dt.ToString("MMM");
                ctr++;
            }
        }

        /// <summary>
        /// Starts at -1, while the other numeric fields start at 0.
        /// </summary>
        long mCust_Id = -1;

        // Customer Id 
        [DataAttribute(20)]
        [MysqlReferenceColumn(typeof(SrvcTax_Ret_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)] 
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        int mPremiseCtr = 0;

        // Counter //Parent
        [DataAttribute(2)]
        [MysqlReferenceColumn(typeof(SrvcTax_Ret_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
         public int Premise_Ctr
        {
            // Second key column, also referring to SrvcTax_Ret_Mn with Cascade rules.
            get
            {
                return mPremiseCtr;
            }
            set
            {
                mPremiseCtr = value;
            }
        }

        // Fixed Code
        [DataAttribute(20)]
        [MysqlReferenceColumn(typeof(SrvcTax_Ret_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string P_Fix_Cd
        {
            // Third key column referring to SrvcTax_Ret_Mn; its backing field is declared below
            // the property and starts as an empty string.
            get { return mP_Fix_Cd; }
            set { mP_Fix_Cd = value; }
        }
        string mP_Fix_Cd = "";

        string mR_Module = "";

        /// <summary>
        /// Module for which this transient object will be loaded
        /// </summary>
        [DataAttribute(2)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        public string R_Module
        {
            // Key column that refers to no table, so rows with the same parent and fix code can
            // exist once per module value.
            get { return mR_Module; }
            set { mR_Module = value; }
        }

        // Sub Counter //For table
        int mCtr = 0;
        [DataAttribute(2)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        public int Ctr
        {
            // Key column that also drives Month, MonthStr, MonthStrShort and Clause4BStr, so
            // changing its meaning changes all of them.
            get
            {
                return mCtr;
            }
            set
            {
                mCtr = value;
            }
        }        

        double mR_Amt1;
        /// <summary>
        /// Besides being an amount, this slot is read as a code by Rcvr_Prvdr, which also writes to
        /// it.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double R_Amt1
        {
            get { return mR_Amt1; }
            set { mR_Amt1 = value; }
        }

        double mR_Amt2;
        /// <summary>
        /// Also read and written as a code through Xmptn_Notfctn.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt2
        {
            get { return mR_Amt2; }
            set { mR_Amt2 = value; }
        }

        double mR_Amt3;
        /// <summary>
        /// Also read and written as a code through Prov_Assd.
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double R_Amt3
        {
            get { return mR_Amt3; }
            set { mR_Amt3 = value; }
        }

        double mR_Amt4;
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        public double R_Amt4
        {
            get { return mR_Amt4; }
            set { mR_Amt4 = value; }
        }

        double mR_Amt5;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt5
        {
            get { return mR_Amt5; }
            set { mR_Amt5 = value; }
        }

        double mR_Amt6;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt6
        {
            get { return mR_Amt6; }
            set { mR_Amt6 = value; }
        }

        double mR_Amt7;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt7
        {
            get { return mR_Amt7; }
            set { mR_Amt7 = value; }
        }

        double mR_Amt8;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt8
        {
            get { return mR_Amt8; }
            set { mR_Amt8 = value; }
        }
        double mR_Amt9;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt9
        {
            get { return mR_Amt9; }
            set { mR_Amt9 = value; }
        }

        double mR_Amt10;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt10
        {
            get { return mR_Amt10; }
            set { mR_Amt10 = value; }
        }
        double mR_Amt11;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt11
        {
            get { return mR_Amt11; }
            set { mR_Amt11 = value; }
        }
        double mR_Amt12;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt12
        {
            get { return mR_Amt12; }
            set { mR_Amt12 = value; }
        }
        // THIS IS NEW - This will be used as Tax Paid As Service Provider 
        double mR_Amt13;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt13
        {
            get { return mR_Amt13; }
            set { mR_Amt13 = value; }
        }
        //New : This is Ecss Tax paid as service Provider
        double mR_Amt14;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt14
        {
            get { return mR_Amt14; }
            set { mR_Amt14 = value; }
        }
        //THIS IS NEW (2010-11)  THIS IS Aggregated Service Tax Paid Upto 2006    DateAgg1
        double mR_Amt15;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt15
        {
            get { return mR_Amt15; }
            set { mR_Amt15 = value; }
        }
        //THIS IS NEW (2010-11)   THIS IS Aggregated ECSS Tax Paid Upto 2006 DateAgg1
        double mR_Amt16;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt16
        {
            get { return mR_Amt16; }
            set { mR_Amt16 = value; }
        }
        //THIS IS NEW (2010-11)   THIS IS Aggregated EDU Cess Tax Paid Upto 2006 DateAgg1
        double mR_Amt17;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt17
        {
            get { return mR_Amt17; }
            set { mR_Amt17 = value; }
        }
        //THIS IS NEW (2010-11)   THIS IS Aggregated Service Tax Pd Dt From 2007 (15 Apr 07) DateAgg2
        double mR_Amt18;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt18
        {
            get { return mR_Amt18; }
            set { mR_Amt18 = value; }
        }
        //THIS IS NEW (2010-11)   THIS IS Aggregated ECSS Tax Pd Dt From 2007 (15 Apr 07) DateAgg2
        double mR_Amt19;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt19
        {
            get { return mR_Amt19; }
            set { mR_Amt19 = value; }
        }
        //THIS IS NEW (2010-11)   THIS IS Aggregated Edu Cess  Tax Pd Dt From 2007 (15 Apr 07) DateAgg2
        double mR_Amt20;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt20
        {
            get { return mR_Amt20; }
            set { mR_Amt20 = value; }
        }
        //THIS IS NEW (2010-11)   THIS IS Aggregated Service Tax Pd Dt After Jun 08   DateAgg3
        double mR_Amt21;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt21
        {
            get { return mR_Amt21; }
            set { mR_Amt21 = value; }
        }
        //THIS IS NEW (2010-11)   THIS IS Aggregated Edu Cess  Tax Pd Dt From 2007 (15 Apr 07) DateAgg3
        double mR_Amt22;
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt22
        {
            get { return mR_Amt22; }
            set { mR_Amt22 = value; }
        }
        double mR_Amt23;   //THIS IS NEW - This will be used as Ratio for Refund for Aggregate Purpose 23
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double R_Amt23
        {
            get { return mR_Amt23; }
            set { mR_Amt23 = value; }
        }
        string mR_Str1 = "";  // ConcerndAck     
        /// <summary>
        /// R_Str1 to R_Str4 are declared 15 wide, and R_Str5 and R_Str6 are 25 wide; all use an
        /// empty string as NullValue.
        /// </summary>
        [DataAttribute(15, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string R_Str1
        {
            get { return mR_Str1; }
            set { mR_Str1 = value; }
        }
        string mR_Str2 = "";  // ConcerndName_Remitter
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [DataAttribute(15, NullValue = "")]
        public string R_Str2
        {
            get { return mR_Str2; }
            set { mR_Str2 = value; }
        }
        string mR_Str3 = ""; //ConcerndPAN_Remitter
        [DataAttribute(15, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string R_Str3
        {
            get { return mR_Str3; }
            set { mR_Str3 = value; }
        }
        string mR_Str4 = ""; // RFCd
        [DataAttribute(15, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string R_Str4
        {
            get { return mR_Str4; }
            set { mR_Str4 = value; }
        }
        string mR_Str5 = "";   //VCNo
        [DataAttribute(25, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string R_Str5
        {
            get { return mR_Str5; }
            set { mR_Str5 = value; }
        }
        string mR_Str6 = "";   // Selection (C = Centre, S - State) - No 19 ReplyToLtrRefLtrNo
        [DataAttribute(25, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string R_Str6
        {
            get { return mR_Str6; }
            set { mR_Str6 = value; }
        }
        /// <summary>
        /// Date slots start at UtilsDate.DateBad, not DateTime.MinValue, so new rows hold that
        /// value until a date is set.
        /// </summary>
        DateTime mR_Date1 = Common0708.UtilsDate.DateBad;

        /// <summary>
        /// The DateTime itself has no TextBox attribute; forms bind to R_Date1_Str instead.
        /// </summary>
        [DataAttribute(-1)]
        [MysqlColumn(NotNull = false)]
        public DateTime R_Date1
        {
            get { return mR_Date1; }
            set { mR_Date1 = value; }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(10, NullValue = "")]
        public string R_Date1_Str
        {
            // Has no field of its own: reading formats R_Date1 through UtilsDate.DateToString, and
            // writing parses with StringToDate into R_Date1. What an unparsable string yields
            // depends on StringToDate.
            get { return Common0708.UtilsDate.DateToString(R_Date1); }
            set { R_Date1 = Common0708.UtilsDate.StringToDate(value); }
        }

        DateTime mR_Date2 = Common0708.UtilsDate.DateBad;
        [DataAttribute(-1)]
        [MysqlColumn(NotNull = false)]
        public DateTime R_Date2
        {
            get { return mR_Date2; }
            set { mR_Date2 = value; }
        }
        [DataAttribute(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string R_Date2_Str
        {
            // Same round trip as R_Date1_Str, for R_Date2.
            get { return Common0708.UtilsDate.DateToString(R_Date2); }
            set { R_Date2 = Common0708.UtilsDate.StringToDate(value); }
        }

        // Date3
        DateTime mR_Date3 = Common0708.UtilsDate.DateBad;  
        [DataAttribute(-1)]
        [MysqlColumn(NotNull = false)]
        public DateTime R_Date3
        {
            get { return mR_Date3; }
            set { mR_Date3 = value; }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(10, NullValue = "")]
        public string R_Date3_Str
        {
            // Same round trip, for R_Date3.
            get { return Common0708.UtilsDate.DateToString(R_Date3); }
            set { R_Date3 = Common0708.UtilsDate.StringToDate(value); }
        }

        //DateRecv
        DateTime mR_Date4 = Common0708.UtilsDate.DateBad; 
        [DataAttribute(-1)]
        [MysqlColumn(NotNull = false)]
        public DateTime R_Date4
        {
            get { return mR_Date4; }
            set { mR_Date4 = value; }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(10, NullValue = "")]
        public string R_Date4_Str
        {
            // Same round trip, for R_Date4.
            get { return Common0708.UtilsDate.DateToString(R_Date4); }
            set { R_Date4 = Common0708.UtilsDate.StringToDate(value); }
        }
        public int Month
        {
            get
            {
                // Treats Ctr as a position in a year starting in April. Ctr 1 gives 4 (April), 8
                // gives 11, and 10 gives 1 (January). Ctr 9 is special-cased because (9 + 3) % 12
                // would be 0, so it gives 12. Other values are not remapped: Ctr 0 gives 3, and
                // Ctr 21 gives 0, which makes MonthStr and MonthStrShort throw when they build a
                // DateTime.
                if (Ctr == 9) return 12;
                else return (Ctr + 3) % 12;
            }
        }
        public string MonthStr
        {
            get
            {
                // Full month name for Month in year SYr, formatted with the current culture.
                DateTime dt = new DateTime(Common0708.Constants.SYr, Month, 1);
                return dt.ToString("MMMM");
            }
        }
        [DataAttribute(10)]
        public string MonthStrShort
        {
            get
            {
                // Three-letter name in the same form that MonthReplacements produces.
                DateTime dt = new DateTime(Common0708.Constants.SYr, Month, 1);
                return dt.ToString("MMM");
            }
        }
        public string Clause4BStr
        {
            get
            {
                // Reads the "STxR02" parameter list from the MasterParams singleton on every get
                // and treats Ctr as a one-based index. Ctr 1 returns items[0].P_Items; Ctr 0, a
                // negative value or one past the list length returns an empty string.
                Parameter[] items = MasterParams.Instance["STxR02"];
                if (Ctr > 0 && Ctr <= items.Length)
                {
                    return items[Ctr - 1].P_Items;
                }
                return string.Empty;
            }
        }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Tot_Amt
        {
            get
            {
                // Sums all 23 amount slots, including R_Amt1 to R_Amt3, which the code properties
                // below also use.
                return R_Amt1 + R_Amt2 + R_Amt3 + R_Amt4 + R_Amt5
                    + R_Amt6 + R_Amt7 + R_Amt8 + R_Amt9 + R_Amt10 + R_Amt11
                    + R_Amt12 + R_Amt13 + R_Amt14 + R_Amt15 + R_Amt16 + R_Amt17
                    + R_Amt18 + R_Amt19 + R_Amt20 + R_Amt21 + R_Amt22 + R_Amt23;
            }
        }
        public int Rcvr_Prvdr
        {
            get
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // number, so a stored 2.0 or 1.6 counts as 2. Only 2 maps to
                // STx_SrvcStatus.iValue[1]; 0 and every other value map to iValue[0]. The setter
                // stores the given int as is, without translating it through iValue.
                int i = Convert.ToInt32(mR_Amt1);
                if (i == 2) return STx_SrvcStatus.iValue[1];
                return STx_SrvcStatus.iValue[0];   // Service Reciever
            }
            set
            {
                mR_Amt1 = Convert.ToDouble(value);
            }
        }
        public int Xmptn_Notfctn
        {
            get
            {
                // A stored 2 reads as 2; anything else reads as 1, including the default 0, so a
                // new row reads 1.
                int i = Convert.ToInt32(mR_Amt2);
                if (i == 2) return (2);   //Yet to be notified
                return 1;   // Notified
            }
            set
            {
                mR_Amt2 = Convert.ToDouble(value); ;
            }
        }
        public int Prov_Assd
        {
            get
            {
                // Same pattern on R_Amt3: 2 reads as 2, and every other value, 0 included, reads
                // as 1.
                int i = Convert.ToInt32(mR_Amt3);
                if (i == 2) return (2);   // Assessment not Provided
                return 1;   // Assessment Provided
            }
            set
            {
                mR_Amt3 = Convert.ToDouble(value);
            }
        }


    }

}
