/*
 * Describes one MySQL table row per Cust_Id. The row holds a type code, three strings
 * (Ddctr_Brnch_Div, Ddctr_Tcs_AN, Ddctr_Tds_Circle), and the RspnsblDdctr_Nm and RDdctr_ contact
 * fields. Every property only stores and returns its field, with no checks. Column lengths,
 * nullability, help file and control kind come from attributes that other code reads.
 */
using System;

using Cl = cyraVel.Library;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

using System.Windows.Forms;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
    /// <summary>
    /// Cust_Id is the only column marked as key, so each Cust_Id, a reference into Mst_Cly_Off, has
    /// at most one row. The table is declared with the MyISAM engine.
    /// </summary>
    [MysqlTable(typeof(cs0708), DatabaseEngine.MyISAM)]
    [Serializable]
    public class Tds_MstDdctr
    {
        #region table schema

        /// <summary>
        /// Starts at -1 until a customer id is assigned. Unlike the string and state fields, its
        /// Data attribute gives no NullValue.
        /// </summary>
        private long mCustId = -1;
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Restrict, ReferenceRule.NoAction, PrimaryKey = true)]
        [Data(20)]
        public long Cust_Id
        {
            get { return mCustId; }
            set { mCustId = value; }
        }

        /// <summary>
        /// Defaults to 2 and is the only field besides the key marked NotNull. It is shown in a
        /// ComboBox, and its Data length is 1.
        /// </summary>
        private int mDdctr_Type = 2;
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1)]
        [MysqlColumn(NotNull=true)]
        public int Ddctr_Type
        {
            get { return mDdctr_Type; }
            set { mDdctr_Type = value; }
        }

        /// <summary>
        /// Each string field starts as "" to match its NullValue, so an unset field reads as empty
        /// text unless null is assigned. Setters do not check the Data lengths.
        /// </summary>
        private string mDdctr_Brnch_Div = "";
        /// <summary>
        /// Every field from here through RDdctr_State names csHelp0708.chm as its help file. The
        /// pin, RDdctr_StdCd, phone, fax and e-mail fields name none.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull=false)]
        [Data(50, NullValue = "")]
        public string Ddctr_Brnch_Div
        {
            get { return mDdctr_Brnch_Div; }
            set { mDdctr_Brnch_Div = value; }
        }

        private string mDdctr_Tcs_AN = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull = false)]
        [Data(12, NullValue = "")]
        public string Ddctr_Tcs_AN
        {
            get { return mDdctr_Tcs_AN; }
            set { mDdctr_Tcs_AN = value; }
        }

        private string mDdctr_Tds_Circle = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull=false)]
        [Data(25, NullValue = "")]
        public string Ddctr_Tds_Circle
        {
            get { return mDdctr_Tds_Circle; }
            set { mDdctr_Tds_Circle = value; }
        }

        private string mRspnsblDdctr_Nm = "";
        [TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never, 
            HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull=false)]
        [Data(50, NullValue = "")]
        public string RspnsblDdctr_Nm
        {
            get { return mRspnsblDdctr_Nm; }
            set { mRspnsblDdctr_Nm = value; }
        }

        private string mRDdctr_Dsgntn = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull=false)]
        [Data(50, NullValue = "")]
        public string RDdctr_Dsgntn
        {
            get { return mRDdctr_Dsgntn; }
            set { mRDdctr_Dsgntn = value; }
        }

        private string mRDdctr_Father_Nm = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull=false)]
        [Data(50, NullValue = "")]
        public string RDdctr_Father_Nm
        {
            get { return mRDdctr_Father_Nm; }
            set { mRDdctr_Father_Nm = value; }
        }

        /// <summary>
        /// At 140 this is the longest Data length here; the other strings allow 50 or less.
        /// </summary>
        private string mRDdctr_Addrs = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull=false)]
        [Data(140, NullValue = "")]
        public string RDdctr_Addrs
        {
            get { return mRDdctr_Addrs; }
            set { mRDdctr_Addrs = value; }
        }

        private string mRDdctr_City = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [MysqlColumn(NotNull=false)]
        [Data(25, NullValue = "")]
        public string RDdctr_City
        {
            get { return mRDdctr_City; }
            set { mRDdctr_City = value; }
        }

        /// <summary>
        /// Stored as an int code that defaults to 0 and is picked from a ComboBox. Its column
        /// carries the alias "Off-State", unlike every other column here.
        /// </summary>
        private int mRDdctr_State = 0;
        [MysqlColumn(NotNull = false, Alias = "Off-State")]
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [Data(3, NullValue = 0)]
        public int RDdctr_State
        {
            get { return mRDdctr_State; }
            set { mRDdctr_State = value; }
        }

        /// <summary>
        /// Kept as a string, so leading zeros are preserved. The same holds for RDdctr_StdCd and
        /// the phone and fax fields, with lengths 9 and 15.
        /// </summary>
        private string mRDdctr_Pin = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(7, NullValue = "")]
        public string RDdctr_Pin
        {
            get { return mRDdctr_Pin; }
            set { mRDdctr_Pin = value; }
        }

        private string mRDdctr_StdCd = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull=false)]
        [Data(9, NullValue = "")]
        public string RDdctr_StdCd
        {
            get { return mRDdctr_StdCd; }
            set { mRDdctr_StdCd = value; }
        }

        private string mRDdctr_Tel1 = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull=false)]
        [Data(15, NullValue = "")]
        public string RDdctr_Tel1
        {
            get { return mRDdctr_Tel1; }
            set { mRDdctr_Tel1 = value; }
        }

        private string mRDdctr_Tel2 = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull=false)]
        [Data(15, NullValue = "")]
        public string RDdctr_Tel2
        {
            get { return mRDdctr_Tel2; }
            set { mRDdctr_Tel2 = value; }
        }

        private string mRDdctr_Fax = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull=false)]
        [Data(15, NullValue = "")]
        public string RDdctr_Fax
        {
            get { return mRDdctr_Fax; }
            set { mRDdctr_Fax = value; }
        }

        /// <summary>
        /// Both e-mail fields allow 50 characters and have no help file.
        /// </summary>
        private string mRDdctr_Email1 = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull=false)]
        [Data(50, NullValue = "")]
        public string RDdctr_Email1
        {
            get { return mRDdctr_Email1; }
            set { mRDdctr_Email1 = value; }
        }

        private string mRDdctr_Email2 = "";
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull=false)]
        [Data(50, NullValue = "")]
        public string RDdctr_Email2
        {
            get { return mRDdctr_Email2; }
            set { mRDdctr_Email2 = value; }
        }
        #endregion

    }
}
