/*
 * Holds one row of quarterly amounts for a code, keyed by customer, year counter and parameter
 * code, and builds grid row lists from master parameters. The two static builders walk the
 * parameters of one group. Each reuses a stored row whose P_Fix_Cd matches and otherwise creates a
 * row described by the parameter. Each row stores five groups of four quarterly amounts, and
 * read-only properties total each group and combine the groups into gross figures, subtracting the
 * deduction group. Attributes on the stored values declare their MySQL columns, data widths and
 * null values, CSV export and read-only text box binding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;

namespace cyraVel.Library0708 {
    /// <summary>
    /// The primary key is composite: Cust_Id, which references Mst_Cly_Off; Year_CN; and P_Fix_Cd,
    /// which references Parameter. Both references cascade.
    /// </summary>
    [Serializable]
    [MysqlTable(typeof(cs0708))]
    public class Fbt_Anex: iCustId {

        /// <summary>
        /// The quarterly amounts come in five groups of four, Q1 to Q4: Gross, BS, Reimb, OHd and
        /// Ded. Only Ded is subtracted in the gross totals further down.
        /// </summary>
        private double mF_GrossQ1;
        
        private double mF_GrossQ2;
        
        private double mF_GrossQ3;
        
        private double mF_GrossQ4;
        
        /// <summary>
        /// Set from the parameter's P_Status only when ConstructGridDisplayData creates a new row;
        /// stored rows keep their own value.
        /// </summary>
        private double mF_PerCent;
        
        /// <summary>
        /// Nothing in this class computes this value; RowHasValue tests it.
        /// </summary>
        private double mF_TaxblAmt;
        
        private double mF_BSQ1;
        
        private double mF_BSQ2;
        
        private double mF_BSQ3;
        
        private double mF_BSQ4;
        
        private double mF_ReimbQ1;
        private double mF_ReimbQ2;
        private double mF_ReimbQ3;
       
        private double mF_ReimbQ4;
        
        private double mF_OHdQ1;
        
        private double mF_OHdQ2;
        
        private double mF_OHdQ3;
        
        private double mF_OHdQ4;
        
        private double mF_DedQ1;
        
        private double mF_DedQ2;
        
        private double mF_DedQ3;
        
        private double mF_DedQ4;

        /// <summary>
        /// Carries only a Csv attribute, so unlike the amounts it declares no MySQL column or Data
        /// width.
        /// </summary>
        private int mF_Ctr;
        /// <summary>
        /// Returns one row per parameter in the FbtI group whose P_Code starts with FbtI, in the
        /// order MasterParams yields them. Stored rows with codes outside that set are dropped, and
        /// a duplicate code uses the first stored row.
        /// </summary>
        public static Fbt_Anex[] ConstructGridDisplayData(Fbt_Anex[] pItems) {
            List<Fbt_Anex> lLst = new List<Fbt_Anex>();
            Fbt_Anex lRow;
            foreach (Parameter lParam in MasterParams.Instance["FbtI"]) {
                // Substring throws for a P_Code shorter than four characters, so every parameter
                // in the group must have at least four.
                if (lParam.P_Code.Substring(0, 4) == "FbtI") {
                    lRow = null;
                    // Linear scan per parameter, so cost grows with parameters times stored rows.
                    // Each stored row's P_Fix_Cd must be non-null, since Equals is called on it.
                    foreach (Fbt_Anex iRow in pItems) {
                        if (iRow.P_Fix_Cd.Equals(lParam.P_Fix_Cd)) {
                            lRow = iRow;
                            break;
                        }
                    }
                    // A new row's description joins the parameter's section and item text with no
                    // separator. Its percentage is parsed from P_Status through
                    // UtilsDouble.GiveDouble, and all quarterly amounts start at 0.
                    if (lRow == null) {
                        lRow = new Fbt_Anex();
                        lRow.F_Desc = lParam.P_Sections + lParam.P_Items;
                        lRow.P_Fix_Cd = lParam.P_Fix_Cd;
                        lRow.F_PerCent = UtilsDouble.GiveDouble(lParam.P_Status);
                    }
                    lLst.Add(lRow);
                }
            }
            return lLst.ToArray();
        }
        /// <summary>
        /// Same matching as ConstructGridDisplayData, but over the FbtM group with no P_Code
        /// filter. A new row takes only the item text as its description and leaves F_PerCent at 0.
        /// </summary>
        public static Fbt_Anex[] ConstructGridDisplayMisc(Fbt_Anex[] pItems) {
            List<Fbt_Anex> lLst = new List<Fbt_Anex>();
            Fbt_Anex lRow;
            foreach (Parameter lParam in MasterParams.Instance["FbtM"]) {
                lRow = null;
                foreach (Fbt_Anex iRow in pItems) {
                    if (iRow.P_Fix_Cd.Equals(lParam.P_Fix_Cd)) {
                        lRow = iRow;
                        break;
                    }
                }
                if (lRow == null) {
                    lRow = new Fbt_Anex();
                    lRow.F_Desc = lParam.P_Items;
                    lRow.P_Fix_Cd = lParam.P_Fix_Cd;
                }
                lLst.Add(lRow);
            }
            return lLst.ToArray();
        }
        /// <summary>
        /// -1 matches the NullValue that the Data attribute on Cust_Id declares.
        /// </summary>
        private long mCustId = -1;
        private int mYear_CN = 1;
        private string mP_Fix_Cd = "";
        private string mF_Desc = "";
        /// <summary>
        /// A new row's date starts at UtilsDate.DateBad; F_Date_Str reads and writes it through
        /// UtilsDate.
        /// </summary>
        private DateTime mF_Date = UtilsDate.DateBad;
        public Fbt_Anex() { }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [Data(20, NullValue = (long)-1)]
        public long Cust_Id {
            get {
                return mCustId;
            }
            set {
                mCustId = value;
            }
        }
        /// <summary>
        /// Here Year_CN is a plain primary-key column with no reference attribute; it starts at 1.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1)]
        [MysqlPrimaryKeyColumn()]
        public int Year_CN {
            get {
                return mYear_CN;
            }
            set {
                mYear_CN = value;
            } 
        }
        [Data(20, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Parameter), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public string P_Fix_Cd {
            get {
                return mP_Fix_Cd;
            }
            set {
                mP_Fix_Cd = value;
            }
        }
        [Csv]
        public int F_Ctr {
            get {
                return mF_Ctr;
            }
            set {
                mF_Ctr = value;
            }
        }
        /// <summary>
        /// Declared width 150; for new rows ConstructGridDisplayData fills it with section plus
        /// item text.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(150, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string F_Desc {
            get {
                return mF_Desc;
            }
            set {
                mF_Desc = value;
            }
        }
        /// <summary>
        /// The Gross quarters feed F_Tot_PL, not a total named Gross; F_TotGross is the combined
        /// figure across all groups.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_GrossQ1 {
            get {
                return mF_GrossQ1;
            }
            set {
                mF_GrossQ1 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_GrossQ2 {
            get {
                return mF_GrossQ2;
            }
            set {
                mF_GrossQ2 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_GrossQ3 {
            get {
                return mF_GrossQ3;
            }
            set {
                mF_GrossQ3 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_GrossQ4 {
            get {
                return mF_GrossQ4;
            }
            set {
                mF_GrossQ4 = value;
            }
        }
        /// <summary>
        /// Totals the Gross quarters. Like the other computed totals, it declares no column, Data
        /// or Csv attribute, so it is derived on each read.
        /// </summary>
        public double F_Tot_PL {
            get {
                return F_GrossQ1 + F_GrossQ2 + F_GrossQ3 + F_GrossQ4;
            }
        }
        /// <summary>
        /// A DateTime with Data width -1 and an empty-string null value; the text box binds to
        /// F_Date_Str instead of this property.
        /// </summary>
        [Data(-1, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public DateTime F_Date {
            get {
                return mF_Date;
            }
            set {
                mF_Date = value;
            }
        }
        /// <summary>
        /// Text form of F_Date for the text box. The getter formats through UtilsDate.DateToString
        /// and the setter parses with UtilsDate.StringToDate, so editing the text replaces the
        /// stored date.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string F_Date_Str {
            get {
                return UtilsDate.DateToString(F_Date);
            }
            set {
                F_Date = UtilsDate.StringToDate(value);
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_BSQ1 {
            get {
                return mF_BSQ1;
            }
            set {
                mF_BSQ1 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_BSQ2 {
            get {
                return mF_BSQ2;
            }
            set {
                mF_BSQ2 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_BSQ3 {
            get {
                return mF_BSQ3;
            }
            set {
                mF_BSQ3 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_BSQ4 {
            get {
                return mF_BSQ4;
            }
            set {
                mF_BSQ4 = value;
            }
        }
        public double F_Tot_BS {
            get {
                return F_BSQ1 + F_BSQ2 + F_BSQ3 + F_BSQ4;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_ReimbQ1 {
            get {
                return mF_ReimbQ1;
            }
            set {
                mF_ReimbQ1 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_ReimbQ2 {
            get {
                return mF_ReimbQ2;
            }
            set {
                mF_ReimbQ2 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_ReimbQ3 {
            get {
                return mF_ReimbQ3;
            }
            set {
                mF_ReimbQ3 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_ReimbQ4 {
            get {
                return mF_ReimbQ4;
            }
            set {
                mF_ReimbQ4 = value;
            }
        }
        public double F_Tot_RI {
            get {
                return F_ReimbQ1 + F_ReimbQ2 + F_ReimbQ3 + F_ReimbQ4;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_OHdQ1 {
            get {
                return mF_OHdQ1;
            }
            set {
                mF_OHdQ1 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_OHdQ2 {
            get {
                return mF_OHdQ2;
            }
            set {
                mF_OHdQ2 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_OHdQ3 {
            get {
                return mF_OHdQ3;
            }
            set {
                mF_OHdQ3 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_OHdQ4 {
            get {
                return mF_OHdQ4;
            }
            set {
                mF_OHdQ4 = value;
            }
        }
        public double F_Tot_OHd {
            get {
                return F_OHdQ1 + F_OHdQ2 + F_OHdQ3 + F_OHdQ4;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_DedQ1 {
            get {
                return mF_DedQ1;
            }
            set {
                mF_DedQ1 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_DedQ2 {
            get {
                return mF_DedQ2;
            }
            set {
                mF_DedQ2 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_DedQ3 {
            get {
                return mF_DedQ3;
            }
            set {
                mF_DedQ3 = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Csv]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_DedQ4 {
            get {
                return mF_DedQ4;
            }
            set {
                mF_DedQ4 = value;
            }
        }
        /// <summary>
        /// The deduction total is the only total subtracted: F_TotGross and each quarterly gross
        /// take it away, while F_Tot_Add leaves it out.
        /// </summary>
        public double F_Tot_Ded {
            get {
                return F_DedQ1 + F_DedQ2 + F_DedQ3 + F_DedQ4;
            }
        }
        /// <summary>
        /// Sum of all added groups before deductions, so F_TotGross equals F_Tot_Add minus
        /// F_Tot_Ded.
        /// </summary>
        public double F_Tot_Add {
            get {
                return F_Tot_PL + F_Tot_BS + F_Tot_RI + F_Tot_OHd;
            }
        }
        /// <summary>
        /// Example: totals of PL 400, BS 80, RI 40, OHd 20 and Ded 60 give 400 + 80 + 40 + 20 - 60
        /// = 440.
        /// </summary>
        public double F_TotGross {
            get {
                return F_Tot_PL + F_Tot_BS + F_Tot_RI + F_Tot_OHd - F_Tot_Ded;
            }
        }
        /// <summary>
        /// Gross for one quarter across all groups. For example, Gross 100, BS 20, Reimb 10, OHd 5
        /// and Ded 15 give 120. The four quarterly values add up to F_TotGross, apart from
        /// floating-point rounding.
        /// </summary>
        public double F_TotQ1Gross {
            get {
                return F_GrossQ1 + F_BSQ1 + F_ReimbQ1 + F_OHdQ1 - F_DedQ1;
            }
        }
        public double F_TotQ2Gross {
            get {
                return F_GrossQ2 + F_BSQ2 + F_ReimbQ2 + F_OHdQ2 - F_DedQ2;
            }
        }
        public double F_TotQ3Gross {
            get {
                return F_GrossQ3 + F_BSQ3 + F_ReimbQ3 + F_OHdQ3 - F_DedQ3;
            }
        }
        public double F_TotQ4Gross {
            get {
                return F_GrossQ4 + F_BSQ4 + F_ReimbQ4 + F_OHdQ4 - F_DedQ4;
            }
        }
        /// <summary>
        /// F_PerCent and F_TaxblAmt are stored and shown but, unlike the quarterly amounts, carry
        /// no Csv attribute.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        public double F_PerCent {
            get {
                return mF_PerCent;
            }
            set {
                mF_PerCent = value;
            }
        }
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double F_TaxblAmt {
            get {
                return mF_TaxblAmt;
            }
            set {
                mF_TaxblAmt = value;
            }
        }
        /// <summary>
        /// True only when the taxable amount is above zero; zero, a negative value or NaN give
        /// false.
        /// </summary>
        public bool RowHasValue {
            get {
                return F_TaxblAmt > 0;
            }
        }
    }
}
