/*
 * Holds one client's miscellaneous settings for one year as a serializable record whose columns
 * and form controls are declared by attributes. The key is Cust_Id together with Year_CN, and
 * Cust_Id references Mst_Cly_Off with Cascade for both reference rules. The record carries two
 * captions, each with current and previous amounts, plus company, signing and CA text fields and
 * three integer choice fields. FaHelper reads the first such record it is given, or builds a
 * default one, which has the field values set here.
 */
using System;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using cyraVel.Common0708;
using cyraVel.Library0708;

namespace cs_Fa.Library0708
{
    /// <summary>
    /// Implements iCustId through its Cust_Id property.
    /// </summary>
    [Serializable]
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
    public class Fa_Cly_Misc: iCustId
    {
        /// <summary>
        /// Amount fields use width 15 with 2 decimals, and their nulls map to 0.
        /// </summary>
        private double mAth_Cap1_Cur = 0.0;

        /// <summary>
        /// With DataSourceUpdateMode.Never, a bound control does not write its edits back to this
        /// property through Windows Forms binding.
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [Data(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Ath_Cap1_Cur
        {
            get { return mAth_Cap1_Cur; }
            set { mAth_Cap1_Cur = value; }
        }

        private double mAth_Cap1_Prv = 0;

        [MysqlColumn(NotNull = false)]
        [Data(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Ath_Cap1_Prv 
        {
            get { return mAth_Cap1_Prv; }
            set { mAth_Cap1_Prv = value; }
        }

        private double mAth_Cap2_Cur = 0.0;

        [MysqlColumn(NotNull = false)]
        [Data(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Ath_Cap2_Cur
        {
            get { return mAth_Cap2_Cur; }
            set { mAth_Cap2_Cur = value; }
        }

        private double mAth_Cap2_Prv = 0.0;

        [MysqlColumn(NotNull = false)]
        [Data(15, Decimals = 2, NullValue = 0d)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Ath_Cap2_Prv
        {
            get { return mAth_Cap2_Prv; }
            set { mAth_Cap2_Prv = value; }
        }

        /// <summary>
        /// Stays −1 until a client id is assigned.
        /// </summary>
        private long mCust_Id = -1;

        /// <summary>
        /// Part of the primary key, together with Year_CN.
        /// </summary>
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [Data(20)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        /// <summary>
        /// Starts at 1, the same default year code FaHelper uses.
        /// </summary>
        private int mYear_CN = 1;
        [MysqlPrimaryKeyColumn]
        [Data(1)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Year_CN 
        {
            get { return mYear_CN; }
            set 
            {
                mYear_CN = value;
            }
        }

        private string mCo_Name = "";

        /// <summary>
        /// The only string column marked NotNull = true; its null value and default are both the
        /// empty string.
        /// </summary>
        [MysqlColumn(NotNull = true)]
        [Data(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Co_Name 
        {
            get { return mCo_Name; }
            set 
            {
                mCo_Name = value;
            }
        }

        private string mCo_Dsgntn = "";

        [MysqlColumn(NotNull = false)]
        [Data(25, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Co_Dsgntn
        {
            get { return mCo_Dsgntn; }
            set
            {
                mCo_Dsgntn = value;
            }
        }

        private string mCA_Name = "";

        [MysqlColumn(NotNull = false)]
        [Data(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string CA_Name 
        {
            get { return mCA_Name; }
            set 
            {
                mCA_Name = value;
            }
        }

        private string mCA_Addrs = "";

        [MysqlColumn(NotNull = false)]
        [Data(150, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string CA_Addrs 
        {
            get { return mCA_Addrs; }
            set { mCA_Addrs = value; }
        }

        private string mCA_Dsgntn = "";

        [MysqlColumn(NotNull = false)]
        [Data(25, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string CA_Dsgntn 
        {
            get { return mCA_Dsgntn; }
            set 
            {
                mCA_Dsgntn = value;
            }
        }

        private string mCA_MmbrShip_No = "";

        [MysqlColumn(NotNull = false)]
        [Data(15, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string CA_MmbrShip_No 
        {
            get { return mCA_MmbrShip_No; }
            set { mCA_MmbrShip_No = value; }
        }

        /// <summary>
        /// Integer choice fields are bound to combo boxes rather than text boxes; their defaults
        /// are 2, 1 and 1.
        /// </summary>
        private int mPL_Headg  = 2;

        [MysqlColumn(NotNull = true)]
        [Data(1)]
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int PL_Headg 
        {
            get { return mPL_Headg; }
            set { mPL_Headg = value; }
        }

        private int mMisc_Woff_YN = 1;

        [MysqlColumn(NotNull = true)]
        [Data(1)]
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Misc_Woff_YN 
        {
            get { return mMisc_Woff_YN; }
            set 
            {
                mMisc_Woff_YN = value;
            }
        }

        private int mNote_Line_YN = 1;

        [MysqlColumn(NotNull = true)]
        [Data(1)]
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Note_Line_YN 
        {
            get { return mNote_Line_YN; }
            set { mNote_Line_YN = value; }
        }

        /// <summary>
        /// Starts as UtilsDate.DateBad, not DateTime.MinValue. It has no TextBox attribute, so its
        /// text form is edited through Sign_Date_Str.
        /// </summary>
        private DateTime mSign_Date = UtilsDate.DateBad;

        [MysqlColumn(NotNull = false)]
        [Data(-1)]
        public DateTime Sign_Date 
        {
            get { return mSign_Date; }
            set { mSign_Date = value; }
        }

        /// <summary>
        /// Has no field or column of its own: reading formats Sign_Date with UtilsDate, and writing
        /// parses the text back into Sign_Date. Only the DateTime is stored.
        /// </summary>
        [Data(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Sign_Date_Str
        {
            get { return UtilsDate.DateToString(Sign_Date); }
            set 
            { 
                Sign_Date = UtilsDate.StringToDate(value); 
            }
        }

        private string mSign_Place = "";

        /// <summary>
        /// Takes MysqlColumn with no NotNull setting, unlike the other columns.
        /// </summary>
        [MysqlColumn]
        [Data(20, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Sign_Place 
        {
            get { return mSign_Place; }
            set
            {
                mSign_Place = value;
            }
        }

        private string mSign_Person = "";

        [MysqlColumn]
        [Data(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Sign_Person 
        {
            get { return mSign_Person; }
            set
            {
                mSign_Person = value;
            }
        }

        /// <summary>
        /// Caption text, up to 100 characters, paired with the _Cur and _Prv amounts above.
        /// </summary>
        private string mAth_Cap1 = "";

        [MysqlColumn(NotNull = false)]
        [Data(100, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Ath_Cap1 
        {
            get { return mAth_Cap1; }
            set { mAth_Cap1 = value; }
        }

        private string mAth_Cap2 = "";

        [MysqlColumn(NotNull = false)]
        [Data(100, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Ath_Cap2 
        {
            get { return mAth_Cap2; }
            set { mAth_Cap2 = value; }
        }
    }
}
