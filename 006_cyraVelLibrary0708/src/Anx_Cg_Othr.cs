/*
 * Represents one amount line keyed under a parent Anx_Cg_Mn record, and builds row sets for
 * display from master parameters. Both static methods take stored rows and a list of expected
 * slots driven by parameters. Where a stored row matches a slot it is reused; otherwise a blank
 * row is created and filled from the parameter. The result therefore has one row per expected
 * slot, in parameter order. The attributes on the properties map each value to a MySQL column, a
 * data width with a null value, and a read-only text box binding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708 {

    /// <summary>
    /// The primary key is composite: Cust_Id, Year_CN, Cg_Module and Cg_Ctr, each also referencing
    /// Anx_Cg_Mn with cascading rules, plus the local key columns Cg_SubModule and Cg_SCtr.
    /// </summary>
    [Serializable]
    [MysqlTable(typeof(cs0708))]
    public class Anx_Cg_Othr: iCustId {

        private int mCg_Ctr;
        
        private int mCg_SubModule;

        private int mCg_SCtr;

        private double mCg_Amt;

        /// <summary>
        /// Returns one row per parameter that MasterParams yields for pFxCd and the length of pFxCd
        /// plus two, in that order. Stored rows whose P_Fix_Cd matches no parameter are left out.
        /// If two stored rows share a code, only the first is used. Each parameter's P_Fix_Cd must
        /// be non-null, since Equals is called on it.
        /// </summary>
        public static Anx_Cg_Othr[] IndivDdns(Anx_Cg_Othr[] pDataItems, string pFxCd) {
            Parameter[] pParams = MasterParams.Instance[pFxCd, pFxCd.Length + 2];
            Anx_Cg_Othr[] pRows = new Anx_Cg_Othr[pParams.Length];
            for (int i = 0; i < pParams.Length; i++) {
                foreach (Anx_Cg_Othr iRow in pDataItems) {
                    if (pParams[i].P_Fix_Cd.Equals(iRow.P_Fix_Cd)) {
                        pRows[i] = iRow;
                        break;
                    }
                }
                // No stored row matched, so a blank row takes its code, section and description
                // from the parameter. Its amount stays 0 and its key fields keep their field
                // defaults.
                if (pRows[i] == null) {
                    pRows[i] = new Anx_Cg_Othr();
                    pRows[i].P_Fix_Cd = pParams[i].P_Fix_Cd;
                    pRows[i].Cg_Sectn = pParams[i].P_Sections;
                    pRows[i].Cg_Desc = pParams[i].P_Items;
                }
            }
            return pRows;
        }

        /// <summary>
        /// Builds one row for each code in pPFxCds after index 0, so the row at position i-1 stands
        /// for code i. For example, four codes give three rows with Cg_SCtr 1, 2 and 3.
        /// </summary>
        public static Anx_Cg_Othr[] ConstructGridDisplayData(Anx_Cg_Othr[] pItems, string pPreFix, string[] pPFxCds) {
            List<Anx_Cg_Othr> lLst = new List<Anx_Cg_Othr>();
            for (int i = 1; i < pPFxCds.Length; i++) {
                Parameter lParam = MasterParams.Instance.GetByPFixCd(pPFxCds[i]);
                Anx_Cg_Othr lRow = null;
                foreach (Anx_Cg_Othr iRow in pItems) {
                    // A stored row matches by position and prefix, not by its full code: its
                    // Cg_SCtr must equal i and the first six characters of its code must equal
                    // pPreFix. Substring throws if a stored code is shorter than six characters.
                    if (iRow.Cg_SCtr == i && iRow.mP_Fix_Cd.Substring(0, 6) == pPreFix) {
                        lRow = iRow;
                        break;
                    }
                }
                // The parameter looked up above is used only here, to supply the description of a
                // new row.
                if (lRow == null) {
                    lRow = new Anx_Cg_Othr();
                    lRow.P_Fix_Cd = pPFxCds[i];
                    lRow.Cg_SCtr = i;
                    lRow.Cg_Desc = lParam.P_Items;
                }
                lLst.Add(lRow);
            }
            return lLst.ToArray();
        }

        /// <summary>
        /// Starts at -1, the same value the Data attribute on Cust_Id declares as its null value,
        /// so a new row reads as having no customer.
        /// </summary>
        private long mCust_Id = -1;
        
        private int mYear_CN = 1;
        
        private int mCg_Module = 1;
        
        private string mP_Fix_Cd = "";
        
        private string mCg_Sectn = "";
        
        private string mCg_Desc = "";

        public Anx_Cg_Othr() {
        }
        [MysqlReferenceColumn(typeof(Anx_Cg_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [Data(20, NullValue = (long)-1)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public long Cust_Id {
            get {
                return mCust_Id;
            }
            set {
                mCust_Id = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1)]
        [MysqlReferenceColumn(typeof(Anx_Cg_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public int Year_CN {
            get {
                return mYear_CN;
            }
            set {
                mYear_CN = value;
            }
        }
        [Data(1, NullValue = 0)]
        [MysqlReferenceColumn(typeof(Anx_Cg_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Cg_Module {
            get {
                return mCg_Module;
            }
            set {
                mCg_Module = value;
            }
        }
        [Data(5)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Anx_Cg_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public int Cg_Ctr {
            get {
                return mCg_Ctr;
            }
            set {
                mCg_Ctr = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [Data(1, NullValue = 0)]
        public int Cg_SubModule {
            get {
                return mCg_SubModule;
            }
            set {
                mCg_SubModule = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(4, NullValue = 0)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Cg_SCtr {
            get {
                return mCg_SCtr;
            }
            set {
                mCg_SCtr = value;
            }
        }
        [Data(20, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn()]
        public string P_Fix_Cd {
            get {
                return mP_Fix_Cd;
            }
            set {
                mP_Fix_Cd = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(10, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Cg_Sectn {
            get {
                return mCg_Sectn;
            }
            set {
                mCg_Sectn = value;
            }
        }
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(50, NullValue = "")]
        public string Cg_Desc {
            get {
                return mCg_Desc;
            }
            set {
                mCg_Desc = value;
            }
        }
        [Data(15, Decimals = 2, NullValue = (double)0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Cg_Amt {
            get {
                return mCg_Amt;
            }
            set {
                mCg_Amt = value;
            }
        }
    }
}
