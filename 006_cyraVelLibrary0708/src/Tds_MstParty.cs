/*
 * Holds one party record for a customer: contact details, PAN, form and section choices, and
 * reduced-rate percentages with the dates between which they apply. Attributes bind the record to
 * forms and to a MySQL table. Cust_Id and Party_Cd carry the primary-key attributes, and Cust_Id
 * also references Mst_Cly_Off under cascade rules. Each reduced-rate date appears twice: as a
 * DateTime property with the MySQL attribute, and as a string property with the text-box attribute
 * that converts through UtilsDate on every read and write. Lvi turns the record into a list-view
 * row that carries the record itself.
 */
namespace cyraVel.Library0708
{
    using System;
    using System.Windows.Forms;
    using abstraction.tattva;
    using abstraction.tattva.sql;
    using abstraction.tattva.sql.mysql5;
    using abstraction.tattva.winforms;
    using cyraVel.Common0708;

    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    [MysqlTable(typeof(cs0708))]
    public class Tds_MstParty
    {
        /// <summary>
        /// mCustId starts at -1, and the form, section and status fields start at 4, 193 and 4
        /// rather than zero or empty, so a new party already carries those choices.
        /// </summary>
        private long mCustId       = -1;
        private string mParty_Cd   = "";
        private string mParty_Name = "";
        private string mP_Addrs    = "";
        private string mP_Pin      = "";
        private string mP_City     = "";
        private int mP_State       = (int)0;
        private string mP_StdCd    = "";
        private string mP_Tel1     = "";
        private string mP_Tel2     = "";
        private string mP_Fax      = "";
        private string mP_Email1   = "";
        private string mP_Email2   = "";
        private string mP_PAN      = "";
        private int mP_FormNo      = (int)4;
        private string mP_Section  = "193";
        private double mRedusd_PcTds = 0.0;
        private double mRedusd_PcSurchg = 0.0;
        private double mRedusd_PcEcess1 = 0.0;
        private double mRedusd_PcEcess2 = 0.0;
        /// <summary>
        /// Both reduced-rate dates start at UtilsDate.DateBad, so neither date has a real value
        /// until one is assigned.
        /// </summary>
        private DateTime mRedusd_Dt_From = UtilsDate.DateBad;
        private DateTime mRedusd_Dt_To   = UtilsDate.DateBad;
        private int mP_Status            = (int)4;
        private string mOff_StdCd        = "";

        public Tds_MstParty()
        {
        }



        /// <summary>
        /// 
        /// </summary>
        [Data(20)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public long Cust_Id
        {
            // Cust_Id's reference-column attribute sets cascade for both rules. Together with
            // Party_Cd's primary-key attribute it makes the pair the record's key, so a party code
            // needs to be unique only within one customer.
            set
            {
                mCustId = value;
            }
            get
            {
                return mCustId;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        [Data(10, NullValue = "")]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public string Party_Cd
        {
            // Party_Cd is one of four text boxes that carry the help-file reference, along with
            // Party_Name, P_Addrs and P_City. Its text also fills the first column of the row
            // built by Lvi.
            set
            {
                mParty_Cd = value;
            }
            get
            {
                return mParty_Cd;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        public string Party_Name
        {
            // Party_Name is the only non-key column marked NotNull, and it fills the second column
            // of Lvi's row.
            set
            {
                mParty_Name = value;
            }
            get
            {
                return mParty_Name;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(140, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        public string P_Addrs
        {
            // P_Addrs is the last of Lvi's four columns, after code, name and PAN.
            set
            {
                mP_Addrs = value;
            }
            get
            {
                return mP_Addrs;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        [Data(25, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string P_City
        {
            set
            {
                mP_City = value;
            }
            get
            {
                return mP_City;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        [Data(3, NullValue = (int)0)]
        [MysqlColumn(NotNull = false, Alias = "Off-State")]
        public int P_State
        {
            // P_State is a number chosen through a combo box, and its column attribute carries the
            // alias Off-State in place of the property name.
            set
            {
                mP_State = value;
            }
            get
            {
                return mP_State;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(7, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string P_Pin
        {
            // The pin, phone, fax and e-mail columns are nullable strings whose Data attribute
            // gives an empty string as the null value.
            set
            {
                mP_Pin = value;
            }
            get
            {
                return mP_Pin;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(9, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string P_StdCd
        {
            set
            {
                mP_StdCd = value;
            }
            get
            {
                return mP_StdCd;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(15, NullValue = "")]
        public string P_Tel1
        {
            set
            {
                mP_Tel1 = value;
            }
            get
            {
                return mP_Tel1;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(15, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string P_Tel2
        {
            set
            {
                mP_Tel2 = value;
            }
            get
            {
                return mP_Tel2;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(15, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string P_Fax
        {
            set
            {
                mP_Fax = value;
            }
            get
            {
                return mP_Fax;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string P_Email1
        {
            set
            {
                mP_Email1 = value;
            }
            get
            {
                return mP_Email1;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string P_Email2
        {
            set
            {
                mP_Email2 = value;
            }
            get
            {
                return mP_Email2;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(12, NullValue = "")]
        public string P_PAN
        {
            // P_PAN fills the third column of Lvi's row.
            set
            {
                mP_PAN = value;
            }
            get
            {
                return mP_PAN;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(2, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public int P_FormNo
        {
            // P_FormNo holds its combo-box choice as an int, while P_Section, also chosen through
            // a combo box, holds its choice as a string.
            set
            {
                mP_FormNo = value;
            }
            get
            {
                return mP_FormNo;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(12, NullValue = "")]
        public string P_Section
        {
            set
            {
                mP_Section = value;
            }
            get
            {
                return mP_Section;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(8, Decimals = 3, NullValue = 0.0)]
        public double Redusd_PcTds
        {
            // The four reduced-rate percentages have three decimals in their Data attribute, so a
            // value such as 1.125 keeps its last digit; Anx_Hp_Othr's amounts have two.
            set
            {
                mRedusd_PcTds = value;
            }
            get
            {
                return mRedusd_PcTds;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(8, Decimals = 3, NullValue = 0.0)]
        public double Redusd_PcSurchg
        {
            set
            {
                mRedusd_PcSurchg = value;
            }
            get
            {
                return mRedusd_PcSurchg;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(8, Decimals = 3, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Redusd_PcEcess1
        {
            set
            {
                mRedusd_PcEcess1 = value;
            }
            get
            {
                return mRedusd_PcEcess1;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(8, Decimals = 3, NullValue = 0.0)]
        public double Redusd_PcEcess2
        {
            set
            {
                mRedusd_PcEcess2 = value;
            }
            get
            {
                return mRedusd_PcEcess2;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [Data(-1)]
        public DateTime Redusd_Dt_From
        {
            // Redusd_Dt_From has no text-box attribute of its own and is edited through the text
            // box on Redusd_Dt_From_Str.
            set
            {
                mRedusd_Dt_From = value;
            }
            get
            {
                return mRedusd_Dt_From;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        public string Redusd_Dt_From_Str
        {
            // Setting the string parses it with UtilsDate.StringToDate and stores the result in
            // Redusd_Dt_From, and reading it formats that date with UtilsDate.DateToString. The
            // text is never stored, so what reads back is the reformatted date, not the text that
            // was typed.
            set
            {
                Redusd_Dt_From = UtilsDate.StringToDate(value);
            }
            get
            {
                return UtilsDate.DateToString(Redusd_Dt_From);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [Data(-1)]
        public DateTime Redusd_Dt_To
        {
            // Like Redusd_Dt_From, this date has only the MySQL attribute and is edited through
            // Redusd_Dt_To_Str.
            set
            {
                mRedusd_Dt_To = value;
            }
            get
            {
                return mRedusd_Dt_To;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Data(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile = "csHelp0708.chm")]
        public string Redusd_Dt_To_Str
        {
            // Converts through UtilsDate in both directions, the same way as Redusd_Dt_From_Str,
            // and stores only the parsed date.
            set
            {
                Redusd_Dt_To = UtilsDate.StringToDate(value);
            }
            get
            {
                return UtilsDate.DateToString(Redusd_Dt_To);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(2, NullValue = (int)0)]
        public int P_Status
        {
            // P_Status is chosen through a combo box. Its Data attribute gives 0 as the null
            // value, while the field itself starts at 4.
            set
            {
                mP_Status = value;
            }
            get
            {
                return mP_Status;
            }
        }

        /// <summary>
        /// Builds a new four-column ListViewItem on each call, holding code, name, PAN and address
        /// in that order. It puts this record in Tag, so a selected item leads straight back to the
        /// party object.
        /// </summary>
        public ListViewItem Lvi()
        {
            ListViewItem lTmpLvi = new ListViewItem(new string[] 
                { Party_Cd , Party_Name , P_PAN , P_Addrs });
            lTmpLvi.Tag = this;
            return lTmpLvi;
        }
    }
}
