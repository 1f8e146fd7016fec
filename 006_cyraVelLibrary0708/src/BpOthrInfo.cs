/*
 * Defines stored Anx_BP_Othr rows and the helpers that arrange them for a grid. Each row holds a
 * description, four amounts and a text field. Its key is Cust_Id, Co_Ctr, Bp_Module, SCtr and
 * P_Fix_Cd. BpOthrInfo wraps an array of rows. ConstructGridDisplayData turns stored rows plus a
 * list of parameter codes into one row per code, filling gaps with blank rows. BpOthrColl filters
 * rows by code and sorts them by code, then by sub-counter.
 */
using System;
using System.Collections.Generic;

using Cl = cyraVel.Library;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;


using tattvaWinForm = abstraction.tattva.winforms;
using abstraction.tattva.winforms;


namespace cyraVel.Library0708
{
    #region Business Profession

    /// <summary>
    /// Starts with an empty array, so HasData is false until rows are assigned.
    /// </summary>
    [Serializable]
    public class BpOthrInfo
    {
        public bool HasData
        {
            get
            {
                return BpOthrs.Length > 0;
            }
        }
        public Anx_BP_Othr[] BpOthrs =  new Anx_BP_Othr[0];

    } // end of class BpOthrInfo()

    /// <summary>
    /// Five properties are marked as key parts: Cust_Id and Co_Ctr as references into Anx_BP_Mn,
    /// plus Bp_Module, SCtr and P_Fix_Cd. Every initial value matches the NullValue in its Data
    /// attribute, except Bp_Module, which starts at 1 and has none.
    /// </summary>
    [MysqlTable(typeof(cs0708), DatabaseEngine.MyISAM)]
    [Serializable]
    public class Anx_BP_Othr : iParameterObject, ICloneable
    {
        #region mysql table schema

        private long mCustId = -1;
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Anx_BP_Mn), ReferenceRule.Restrict, ReferenceRule.NoAction, PrimaryKey = true)]
        [Data(20, NullValue = -1L)]
        public long Cust_Id
        {
            get { return mCustId; }
            set { mCustId = value; }
        }

        private int mCo_Ctr = 0;
        [MysqlReferenceColumn(typeof(Anx_BP_Mn), ReferenceRule.Restrict, ReferenceRule.NoAction, PrimaryKey = true)]
        [Data(2, NullValue = 0)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Co_Ctr
        {
            get { return mCo_Ctr; }
            set { mCo_Ctr = value; }
        }

        private int mBp_Module = 1;
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [Data(2)]
        public int Bp_Module
        {
            get { return mBp_Module; }
            set { mBp_Module = value; }
        }

        private int mSCtr = 0;
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [Data(3, NullValue = 0)]
        public int SCtr
        {
            get { return mSCtr; }
            set { mSCtr = value; }
        }

        private string mP_Fix_Cd = "";
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Data(20, NullValue = "")]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public string P_Fix_Cd
        {
            get { return mP_Fix_Cd; }
            set { mP_Fix_Cd = value; }
        }


        private string mO_Desc = "";
        /// <summary>
        /// The two NpcCol entries give this column width 295 under "dt3" and 350 under "dt2"; the
        /// amount column uses 110 under both.
        /// </summary>
        [NpcCol("dt3", Header = "D e s c r i p t i o n", Width = 295, ShowParticList = true)]
        [NpcCol("dt2", Header = "D e s c r i p t i o n", Width = 350, ShowParticList = true)]
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string O_Desc
        {
            get { return mO_Desc; }
            set { mO_Desc = value; }
        }


        private double mO_Amt1 = 0.0;
        [NpcCol("dt3", Header = "A m o u n t", Width = 110, Format = "N2",
            Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        [NpcCol("dt2", Header = "A m o u n t", Width = 110, Format = "N2",
            Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        [Data(15, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public double O_Amt1
        {
            get { return mO_Amt1; }
            set { mO_Amt1 = value; }
        }

        private double mO_Amt2 = 0.0;
        [Data(15, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public double O_Amt2
        {
            get { return mO_Amt2; }
            set
            {
                mO_Amt2 = value;
            }
        }

        private double mO_Amt3 = 0.0;
        [Data(15, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public double O_Amt3
        {
            get { return mO_Amt3; }
            set { mO_Amt3 = value; }
        }

        /// <summary>
        /// Reads O_Amt3 as a whole number and turns zero into 1. Convert.ToInt32 rounds halves to
        /// even, so 0.4 gives 0 and then 1, 2.5 gives 2, and 3.6 gives 4. Writing 0 stores 0.0,
        /// which still reads back as 1.
        /// </summary>
        public int HvyLight
        {
            get 
            {
                int mODed10SecAppln = Convert.ToInt32(mO_Amt3);
                return (mODed10SecAppln == 0) ? 1 : mODed10SecAppln;
            }
            set
            {
                this.mO_Amt3 = Convert.ToDouble(value);
            }
        }

        private double mO_Amt4 = 0.0;
        [Data(15, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public double O_Amt4
        {
            get { return mO_Amt4; }
            set { mO_Amt4 = value; }
        }

        private string mO_Str1 = "";
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string O_Str1
        {
            get { return mO_Str1; }
            set { mO_Str1 = value; }
        }

        /// <summary>
        /// Uses the same storage and the same zero-to-1 rule as HvyLight, so setting either
        /// property changes both.
        /// </summary>
        public int Ded10SecAppln
        {
            get
            {
                int mODed10SecAppln = Convert.ToInt32(mO_Amt3);
                return (mODed10SecAppln == 0) ? 1 : mODed10SecAppln;
            }
            set
            {
                this.mO_Amt3 = Convert.ToDouble(value);
            }
        }

        #endregion

        #region INavigableParam interface

        /// <summary>
        /// Always reads as empty and discards writes.
        /// </summary>
        public string P_Sections
        {
            get { return string.Empty;} set { }
        }

        /// <summary>
        /// Alias for O_Amt1, so the interface amount and the grid's amount column share one value.
        /// </summary>
        public double P_Amount
        {
            get { return this.mO_Amt1; }
            set { this.mO_Amt1 = value; }
        }

        /// <summary>
        /// Alias for SCtr, the key part that ConstructGridDisplayData matches on.
        /// </summary>
        public int P_Ctr
        {
            get { return this.mSCtr; }
            set { this.mSCtr = value; }
        }

        #endregion

        #region ICloneable interface

        /// <summary>
        /// A shallow copy gives an independent row, because every field is a number or an immutable
        /// string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        #region static methods

        /// <summary>
        /// Index 0 of pPFxCds is never read. Each later index i yields exactly one row with SCtr i,
        /// so four codes give three rows with SCtr 1, 2 and 3, in that order. A stored row matches
        /// when its SCtr is i and its first four code characters equal pPreFix. Its full code is
        /// not compared with pPFxCds[i]. Stored rows with any other SCtr are dropped.
        /// </summary>
        public static Anx_BP_Othr[] ConstructGridDisplayData(Anx_BP_Othr[] pItems, 
            string pPreFix, string[] pPFxCds, bool pDescWthSecn)
        {
            List<Anx_BP_Othr> lRetLst = new List<Anx_BP_Othr>();
            for (int lPCtr = 1; lPCtr < pPFxCds.Length; lPCtr++)
            {
               // The row description is the master parameter's P_Items, with P_Sections put in
               // front when pDescWthSecn is true.
               Parameter anxPara = MasterParams.Instance.GetByPFixCd(pPFxCds[lPCtr]);
                Anx_BP_Othr lcapospara = null;

                // Only the first match per index is used; the break skips later rows with the same
                // SCtr and prefix.
                foreach (Anx_BP_Othr bpOtherItem in pItems)
                {
                    if( bpOtherItem.SCtr == lPCtr &&  //the sub-ctr equals the Appendix paras sub ctrs
                        bpOtherItem.mP_Fix_Cd.Substring(0, 4) == pPreFix )
                    {
                        // The matched object itself goes into the result, so its new O_Desc also
                        // shows in the caller's pItems.
                        lcapospara = bpOtherItem;//bpOtherItem can be used directly, but assignment from the system's master 
                        // parameters have been retained as parameter attributes can be tweaked if needed.
                        lcapospara.O_Desc = (pDescWthSecn? anxPara.P_Sections: "") + anxPara.P_Items;
                        break;
                    }
                }

                // A blank row keeps its defaults: Cust_Id -1, Co_Ctr 0, Bp_Module 1 and all
                // amounts 0.0.
                if (lcapospara == null)
                {
                    // Indicates that the database obj of type Anx_BP_Othr[] does not have any data for this.  Lets create a Blank field for this...

                    lcapospara = new Anx_BP_Othr();
                    lcapospara.P_Fix_Cd = pPFxCds[lPCtr];
                    lcapospara.SCtr = lPCtr;
                    lcapospara.O_Desc = (pDescWthSecn? anxPara.P_Sections : "") + anxPara.P_Items;
                }

                lRetLst.Add(lcapospara); // by value
            }

            return lRetLst.ToArray();
        }

        #endregion

    } // end of class Anx_BP_Othr

    public class BpOthrColl : List<Anx_BP_Othr>
    {
        #region constructors

        public BpOthrColl() : base() { }

        public BpOthrColl(IEnumerable<Anx_BP_Othr> pItems): base(pItems) {}

        #endregion

        #region public methods

        /// <summary>
        /// Returns a new collection of rows whose P_Fix_Cd equals pFixCd by ordinal, case-sensitive
        /// comparison. The collection is empty when nothing matches. The same row objects are
        /// shared, not copied.
        /// </summary>
        public BpOthrColl this[string pFixCd]
        {
            get 
            {
                BpOthrColl lOthrColl = new BpOthrColl();
                foreach (Anx_BP_Othr item in this)
                    if( item.P_Fix_Cd.Equals(pFixCd) )
                        lOthrColl.Add(item);
                return lOthrColl;
            }
        }

        /// <summary>
        /// Sorts in place, passing the private overload below as the comparison.
        /// </summary>
        public void SortByPfixcdSubCtr()
        {
            this.Sort(SortByPfixcdSubCtr);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Compares P_Fix_Cd with culture-sensitive string.CompareTo, then breaks ties by SCtr. For
        /// example, ("B",1), ("A",2), ("A",1) become ("A",1), ("A",2), ("B",1). List.Sort is not
        /// stable, so rows equal on both keys may swap.
        /// </summary>
        private int SortByPfixcdSubCtr(Anx_BP_Othr lFirst, Anx_BP_Othr lSecond)
        {
            int ret = lFirst.P_Fix_Cd.CompareTo(lSecond.P_Fix_Cd);
            if (ret == 0)
            {
                ret = lFirst.SCtr.CompareTo(lSecond.SCtr);
            }
            return ret;
        }

        #endregion
    } // end of class BpOthrColl

    #endregion 
}
