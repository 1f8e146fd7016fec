/*
 * Holds detail rows of annexure amounts that are linked to an Anx_Hp_Mn row, plus a list type that
 * picks rows out by code. Anx_Hp_Othr is a plain entity whose attributes describe its MySQL table,
 * key and reference columns, and text-box binding; two of its columns also carry grid-column
 * attributes. Its P_ properties re-expose existing fields under a second set of names and have no
 * storage of their own. HpOthrColl wraps a List of these rows, and its string indexer returns a
 * fresh subset whose P_Fix_Cd matches the given code.
 */
namespace cyraVel.Library0708
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using abstraction.tattva;
    using abstraction.tattva.winforms;
    using abstraction.tattva.sql;
    using abstraction.tattva.sql.mysql5;

    [Serializable]
    [MysqlTable(typeof(cs0708))]
    public class Anx_Hp_Othr : iParameterObject , System.ICloneable
    {
        private long mCust_Id = (long)0;
        private int mHp_SO = 0;
        private int mHp_Ctr = 0;
        private int mHp_SCtr = 0;

        private double mO_Amt1 = 0.0;
        private double mO_Amt2 = 0.0;
        private double mO_Amt3 = 0.0;

        private string mO_Desc = "";
        private string mP_Fix_Cd = "";


        public Anx_Hp_Othr()
        {

        }


        /// <summary>
        /// 
        /// </summary>
        [Data(20, NullValue = (long)-1)]
        [MysqlReferenceColumn(typeof(Anx_Hp_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public Int64 Cust_Id
        {
            // Cust_Id, Hp_SO and Hp_Ctr each carry a reference-column attribute pointing to
            // Anx_Hp_Mn, with cascade for both rules and the primary-key flag. P_Fix_Cd and
            // Hp_SCtr carry primary-key attributes as well, so all five values together mark the
            // row.
            set
            {
                mCust_Id = value;
            }
            get
            {
                return mCust_Id;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(1, NullValue = (int)0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Anx_Hp_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public int Hp_SO
        {
            set
            {
                mHp_SO = value;
            }
            get
            {
                return mHp_SO;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(2, NullValue = (int)0)]
        [MysqlReferenceColumn(typeof(Anx_Hp_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public int Hp_Ctr
        {
            set
            {
                mHp_Ctr = value;
            }
            get
            {
                return mHp_Ctr;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(20, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public string P_Fix_Cd
        {
            // HpOthrColl's indexer matches this code with an exact, case-sensitive comparison, so
            // stored codes and lookup codes must agree character for character.
            set
            {
                mP_Fix_Cd = value;
            }
            get
            {
                return mP_Fix_Cd;
            }
        }

        /// <summary>
        /// 0 is a real counter here (rows are told apart by P_Fix_Cd), so only -1 is null.
        /// </summary>
        [Data(2, NullValue = -1)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Hp_SCtr
        {
            set
            {
                mHp_SCtr = value;
            }
            get
            {
                return mHp_SCtr;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [ParamDataColumn(
            new string[] { "dt2" },
            Header = "D e s c r i p t i o n",
            Width = 320
        )]
        [NpcCol(
            "dt2",
            Header = "D e s c r i p t i o n",
            Width = 320
        )]
        public string O_Desc
        {
            // Only O_Desc and O_Amt1 carry the ParamDataColumn and NpcCol attributes for the dt2
            // grid, so they are the grid's columns. O_Amt2 and O_Amt3 have column attributes for
            // storage but none for the grid.
            set
            {
                mO_Desc = value;
            }
            get
            {
                return mO_Desc;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [ParamDataColumn(
            new string[] { "dt2" },
            Header = "A m o u n t",
            Width = 110,
            Format = "N2",
            Alignment = "MiddleRight"
        )]
        [NpcCol(
            "dt2",
            Header = "A m o u n t",
            Width = 110,
            Format = "N2",
            Alignment = DataGridViewContentAlignment.MiddleRight
        )]
        public double O_Amt1
        {
            // The grid attributes give this amount the N2 format with right alignment, so 1234.5
            // shows as 1,234.50 under an English culture.
            set
            {
                mO_Amt1 = value;
            }
            get
            {
                return mO_Amt1;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double O_Amt2
        {
            set
            {
                mO_Amt2 = value;
            }
            get
            {
                return mO_Amt2;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(15, Decimals = 2, NullValue = 0.0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public double O_Amt3
        {
            set
            {
                mO_Amt3 = value;
            }
            get
            {
                return mO_Amt3;
            }
        }

        /// <summary>
        /// P_Amount reads and writes O_Amt1 directly, so setting P_Amount to 500 also makes O_Amt1
        /// 500.
        /// </summary>
        public double P_Amount
        {
            get {return O_Amt1;}
            set {O_Amt1 = value;}
        }

        /// <summary>
        /// P_Ctr is an alias for Hp_SCtr, so a counter set through either name ends up in the
        /// Hp_SCtr key column.
        /// </summary>
        public int P_Ctr
        {
            get { return Hp_SCtr; }
            set { Hp_SCtr = value; }
        }

        /// <summary>
        /// P_Sections always reads as an empty string, and any value assigned to it is discarded.
        /// </summary>
        public string P_Sections
        {
            get {return string.Empty;}
            set {}
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. That is enough here because every field is a
        /// number or an immutable string, so editing the clone leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class HpOthrColl : List<Anx_Hp_Othr>
    {
        public HpOthrColl() : base() { }
        public HpOthrColl(IEnumerable<Anx_Hp_Othr> pItems)
            : base(pItems) {}

        /// <summary>
        /// The indexer takes a code rather than a position and never returns null. It builds a new
        /// HpOthrColl of the matching rows in their original order, which is empty when none match.
        /// The rows themselves are shared, so edits to a returned row show here too, but adding to
        /// or removing from the returned list does not change this one.
        /// </summary>
        public HpOthrColl this[string pFixCd]
        {
            get
            {
                HpOthrColl lTmpColl = new HpOthrColl();
                foreach (Anx_Hp_Othr lOthr in this)
                    if (lOthr.P_Fix_Cd.Equals(pFixCd))
                        lTmpColl.Add(lOthr);
                return lTmpColl;
            }
        }
    }

}
