/*
 * Describes one row of a MySQL table keyed by customer id, Gi_Code and a counter, with generic
 * string, number and date slots. Attributes on each property map it to a column, to a text or
 * combo box, and to grid columns. Each DataGridViewColumn attribute pairs a short key with a
 * caption, width and order, so one slot shows under different captions for different keys. Dates
 * are stored as DateTime but edited through matching string properties, and Num1YesNo reads and
 * writes the same storage as Num1. A second constructor copies values by reflection from the
 * Library.Mst_Cly_Gi type of the same name.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using cyraVel.Common0708;
using cyraVel.Library;

using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708
{
    [Serializable]
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
    public class Mst_Cly_Gi : iCustId
    {
        /// <summary>
        /// -1 marks a row that has no customer yet; the string slots start empty, not null.
        /// </summary>
        private long mCust_Id = -1;
        private string mGi_Code = "", mStr1 = "", mStr2 = "", mStr3 = "",
            mStr4 = "", mStr5 = "", mStr6 = "", mStr7 = "";
        private int mCtr = 0;
        double mNum1 = 0, mNum2 = 0, mNum3 = 0;
        /// <summary>
        /// Each date starts as UtilsDate.DateBad, and the Date*_Str properties pass that value
        /// through UtilsDate like any other date.
        /// </summary>
        private DateTime mDate1 = UtilsDate.DateBad,
            mDate2 = UtilsDate.DateBad, mDate3 = UtilsDate.DateBad;
        private string mGi_Pin = "";
        /// <summary>
        /// 0 is the starting state code; FullAddrs turns the code into a name through
        /// States.GetName.
        /// </summary>
        private int mGi_State = 0;
        private string mGi_City = "";

        public Mst_Cly_Gi()
        { }

        /// <summary>
        /// Copies values across by property name, taking only the source properties that carry a
        /// DataAttribute.
        /// </summary>
        public Mst_Cly_Gi(Library.Mst_Cly_Gi pMst_Cly_Gi)
        {
            Type lType = typeof(Library.Mst_Cly_Gi);
            Type rType = typeof(Mst_Cly_Gi);
            foreach (PropertyInfo lProp in lType.GetProperties())
            {
                // A property with no DataAttribute gives an empty array, so the loop below never
                // runs and that property is not copied.
                Attribute[] attribs = (Attribute[])lProp.GetCustomAttributes(typeof(DataAttribute), false);
                // The try covers one source property at a time. If SetValue throws, for example
                // because the target has no setter or the types differ, that property keeps its
                // default and copying goes on with the next one.
                try
                {
                    for (int i = 0; i < attribs.Length; ++i)
                    {
                        // Searches this type's properties in a straight line for the same name;
                        // break stops at the first match.
                        foreach (PropertyInfo rProp in rType.GetProperties())
                        {
                            if (lProp.Name.Equals(rProp.Name))
                            {
                                // The value goes in through this type's setter, so Str1's trimming
                                // applies to copied values too.
                                rProp.SetValue(this, lType.GetProperty(lProp.Name).GetValue(
                                    pMst_Cly_Gi, null), null);
                                break;
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// All three key properties are marked as NotNull primary-key columns, and their TextBox
        /// attributes set both update modes to Never.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(20)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public Int64 Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        /// <summary>
        /// Data gives Gi_Code a size of 6; MstClyGiColl groups rows by this value.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(6)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public string Gi_Code
        {
            get { return mGi_Code; }
            set { mGi_Code = value; }
        }

        /// <summary>
        /// Ctr tells apart rows that share a customer and a code.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(3)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Ctr
        {
            get { return mCtr; }
            set { mCtr = value; }
        }

        /// <summary>
        /// Str1 carries one grid column per key, each with its own caption, width and order. Most
        /// are marked Validate with InvalidValue "", and under the AIR, NCO and HS keys the column
        /// is a combo box.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [DataGridViewColumn("BK", "Bank Name", Order = 0, Validate = true, InvalidValue = "")]

        [DataGridViewColumn("PMD", "Name of MD/D/S/PO", Width = 220, Validate = true, InvalidValue = "", Order = 1)]
        [DataGridViewColumn("PBO", "Name of Beneficial Order", Width = 220, Validate = true, InvalidValue = "", Order = 1)]

        [DataGridViewColumn("BRO", "Amalgamated Company", Width = 175, Validate = true, InvalidValue = "", Order = 1)]

        [DataGridViewColumn("MBP", "Code", Width = 120, Validate = true, InvalidValue = "", Order = 1)]

        [DataGridViewColumn("44AB", "Signing Auditor Name", Width = 185, Validate = true, InvalidValue = "", Order = 1)]

        [DataGridViewColumn("RRA", "Representative\u00A0Assessee Name", Width = 200, Validate = true, InvalidValue = "", Order = 1)]
        [DataGridViewColumn("TRP", "TRP's Name", Width = 350, Validate = true, InvalidValue = "", Order = 1)]

        [DataGridViewColumn("ON", "Old Name", Width = 200, Validate = true, InvalidValue = "")]
        [DataGridViewColumn("MA", "Name of Asset / Investment", Width = 200, Validate = true, InvalidValue = "")]

        [DataGridViewColumn("AIR", "Code of Transacion", Width = 350, Validate = true, InvalidValue = "", Order = 1,
            ColType = typeof(DataGridViewComboBoxColumn))]
        [DataGridViewColumn("TX10", "Clause & Sub-clause", Width = 350, Validate = true, InvalidValue = "", Order = 1)]
        [DataGridViewColumn("NCO", "Public Sector\u00A0Co.\u00A0?", Width = 90, Validate = true, InvalidValue = "", Order = 1,
            ColType = typeof(DataGridViewComboBoxColumn))]

        [DataGridViewColumn("HS", "Co. Nature ?", Width = 110, Validate = true, InvalidValue = "", Order = 1,
            ColType = typeof(DataGridViewComboBoxColumn))]
        public string Str1
        {
            get { return mStr1; }
            // The setter trims surrounding whitespace, so " X " is stored as "X", while null stays
            // null. The other string slots store values exactly as given.
            set { mStr1 = (value != null) ? value.Trim() : value; }
        }

        /// <summary>
        /// Str2 has a Data size of 250 where the other Str slots have 50, and it is the first part
        /// that FullAddrs joins.
        /// </summary>
        [Data(250, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [DataGridViewColumn("BK", "Bank Address", Width = 200, Order = 2)]
        [DataGridViewColumn("NA", "New Address", Width = 400, Validate = true, InvalidValue = "")]

        [DataGridViewColumn("PMD", "Residential Address", Width = 250, Validate = true, InvalidValue = "", Order = 4)]
        [DataGridViewColumn("PBO", "Address", Width = 270, Validate = true, InvalidValue = "", Order = 4)]

        [DataGridViewColumn("HS", "Address  (if Subsidiary/Both)", Width = 355, Validate = true, InvalidValue = "", Order = 4)]

        [DataGridViewColumn("RRA", "Address of Rep.Assessee", Width = 200, Validate = true, InvalidValue = "", Order = 2)]

        [DataGridViewColumn("MBP", "Description", Width = 380, Validate = true, InvalidValue = "", Order = 2)]

        [DataGridViewColumn("NCO", "Co. owned by\u00A0RBI\u00A0?", Width = 90, Validate = true, InvalidValue = "", Order = 2,
            ColType = typeof(DataGridViewComboBoxColumn))]
        public string Str2
        {
            get { return mStr2; }
            set { mStr2 = value; }
        }

        /// <summary>
        /// Under the HS, PMD and PBO keys this slot is captioned PAN, with InputLength 10.
        /// </summary>
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [DataGridViewColumn("BRO", "Amalgamating Company", Width = 175, Validate = true, InvalidValue = "", Order = 2)]
        [DataGridViewColumn("RRA", "Capacity", Width = 90, Validate = true, InvalidValue = "", Order = 3)]

        [DataGridViewColumn("BK", "A/c\u00A0Type", Order = 3)]
        [DataGridViewColumn("PMD", "Designation", Width = 125, Order = 2)]
        [DataGridViewColumn("MBP", "Trade Name", Width = 200, Validate = true, InvalidValue = "", Order = 3)]
        [DataGridViewColumn("44AB", "Auditor's Membership #", Width = 100, Validate = true, InvalidValue = "", Order = 2)]
        [DataGridViewColumn("TRP", "Identification #", Width = 150, Validate = true, InvalidValue = "", Order = 2)]

        [DataGridViewColumn("HS", "PAN #", Width = 120, Order = 2, InputLength = 10)]
        [DataGridViewColumn("NCO", "> 40% share held by RBI/Govt.?", Width = 125, Validate = true, InvalidValue = "", Order = 3,
            ColType = typeof(DataGridViewComboBoxColumn))]

        [DataGridViewColumn("PBO", "PAN #", Width = 110, Order = 3, InputLength = 10)]

        [DataGridViewColumn("MA", "Source", Width = 200)]
        public string Str3
        {
            get { return mStr3; }
            set { mStr3 = value; }
        }

        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [DataGridViewColumn("44AB", "Name of Auditor (Firm/Proprietor)", Width = 180, Order = 3)]
        [DataGridViewColumn("BK", "A/c\u00A0No.", Order = 4)]
        [DataGridViewColumn("PMD", "PAN #", Width = 105, Order = 3, InputLength = 10)]
        [DataGridViewColumn("BRO", "Resulting Company", Width = 175, Validate = true, InvalidValue = "", Order = 3)]
        [DataGridViewColumn("RRA", "PAN #", Width = 90, Order = 4)]
        [DataGridViewColumn("NCO", "Banking Co.\u00A0?", Width = 85, Validate = true, InvalidValue = "", Order = 4,
            ColType = typeof(DataGridViewComboBoxColumn))]
        [DataGridViewColumn("HS", "Name of Holding Co.", Width = 180, Validate = true, InvalidValue = "", Order = 3)]
        public string Str4
        {
            get { return mStr4; }
            set { mStr4 = value; }
        }

        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [DataGridViewColumn("BK", "Ecs Y/N", Order = 5, InputLength = 1)]
        [DataGridViewColumn("BRO", "Demerged Company", Width = 175, Validate = true, InvalidValue = "", Order = 4)]
        [DataGridViewColumn("44AB", "PAN of Firm/ Proprietor", Width = 80, Validate = true, InvalidValue = "", Order = 4)]


        [DataGridViewColumn("NCO", "Scheduled Bank ?", Width = 100, Validate = true, InvalidValue = "", Order = 5,
            ColType = typeof(DataGridViewComboBoxColumn))]


        [DataGridViewColumn("RRA", "Father's Name", Width = 120, Order = 5)]
        public string Str5
        {
            get { return mStr5; }
            set { mStr5 = value; }
        }



        /// <summary>
        /// Under BK this slot has Order 1, ahead of the Str3 and Str4 columns, and takes at most 9
        /// characters.
        /// </summary>
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [DataGridViewColumn("BK", "MICR Code", Order = 1, InputLength = 9)]
        [DataGridViewColumn("NCO", "IRDA Registered Co.\u00A0?", Width = 110, Validate = true, InvalidValue = "", Order = 6,
            ColType = typeof(DataGridViewComboBoxColumn))]
        public string Str6
        {
            get { return mStr6; }
            set { mStr6 = value; }
        }

        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [DataGridViewColumn("BK", "BSR Code", Order = 6, InputLength = 7)]
        [DataGridViewColumn("NCO", "Non banking FI Co. ?", Width = 100, Validate = true, InvalidValue = "", Order = 7,
            ColType = typeof(DataGridViewComboBoxColumn))]
        public string Str7
        {
            get { return mStr7; }
            set { mStr7 = value; }
        }


        /// <summary>
        /// Num1 is a double with two decimals under Data, and Num1YesNo uses the same storage.
        /// Under ACC and PE its caption asks for 1 or 2 rather than an amount.
        /// </summary>
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(15, Decimals = 2, NullValue = 0.0)]
        [DataGridViewColumn("AIR", "Amount (Rs.)", Width = 350, Order = 2)]
        [DataGridViewColumn("MA", "Amount\u00A0Rs.", Width = 125)]

        [DataGridViewColumn("PBO", "Eqty.Share\u00A0%", Order = 2)]
        [DataGridViewColumn("ACC", "Maintain\u00A0Accounts - Yes=1, No=2", Width = 130, Order = 1)]
        [DataGridViewColumn("PE", "Non-resident & PE in India - Yes=1, No=2", Width = 300, Order = 1)]

        [DataGridViewColumn("TRP", "Reimbursement from Govt.", Width = 200, InvalidValue = 0, Order = 3)]
        public double Num1
        {
            get { return mNum1; }
            set { mNum1 = value; }
        }

        [Data(15, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [DataGridViewColumn("ACC", "Audit u/s 44AB(a)/(b) - Yes=1, No=2", Width = 130, Order = 2)]
        public double Num2
        {
            get { return mNum2; }
            set { mNum2 = value; }
        }

        [Data(15, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [DataGridViewColumn("ACC", "Audit u/s 44AB(c) - Yes=1, No=2", Width = 120, Order = 4)]
        public double Num3
        {
            get { return mNum3; }
            set { mNum3 = value; }
        }


        /// <summary>
        /// Date1 is the column with MysqlColumn. Each DateTime slot has Data(-1) and no grid
        /// attribute, while its _Str partner has size 10 and carries the grid columns.
        /// </summary>
        [Data(-1)]
        [MysqlColumn(NotNull = false)]
        public DateTime Date1
        {
            get { return mDate1; }
            set { mDate1 = value; }
        }
        /// <summary>
        /// Unlike Date1, this has no MysqlColumn attribute. Reads format Date1 through
        /// UtilsDate.DateToString, and writes parse the text back into Date1, so a grid edit ends
        /// up in the DateTime slot.
        /// </summary>
        [Data(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataGridViewColumn("MA", "Investment Date", Width = 130)]

        [DataGridViewColumn("44AB", "Audit Report Date", Width = 80, Order = 4)]

        [DataGridViewColumn("TX10", "Notification/Approval Date", Width = 150, Order = 2)]

        [DataGridViewColumn("ACC", "Audit u/s 44AB(a)/(b) Date", Width = 120, Order = 3)]
        public string Date1_Str
        {
            get { return UtilsDate.DateToString(Date1); }
            set { Date1 = UtilsDate.StringToDate(value); }
        }

        [Data(-1)]
        [MysqlColumn(NotNull = false)]
        public DateTime Date2
        {
            get { return mDate2; }
            set { mDate2 = value; }
        }
        /// <summary>
        /// Follows the same pattern as Date1_Str, backed by Date2. Under TX10, Date2 and Date3 are
        /// captioned as the start and end of a period.
        /// </summary>
        [Data(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataGridViewColumn("TX10", "Period From", Width = 100, Order = 3)]

        [DataGridViewColumn("ACC", "Audit u/s 44AB(c) Date", Width = 130, Order = 5)]
        public string Date2_Str
        {
            get { return UtilsDate.DateToString(Date2); }
            set { Date2 = UtilsDate.StringToDate(value); }
        }

        [Data(-1)]
        [MysqlColumn(NotNull = false)]
        public DateTime Date3
        {
            get { return mDate3; }
            set { mDate3 = value; }
        }
        [Data(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataGridViewColumn("TX10", "Period To", Width = 100, Order = 4)]
        public string Date3_Str
        {
            get { return UtilsDate.DateToString(Date3); }
            set { Date3 = UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// City, state and pin appear only under the HS, PMD and PBO keys, at Orders 5, 6 and 7,
        /// after the Str2 address at Order 4.
        /// </summary>
        [Data(25, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [DataGridViewColumn("HS", "City", Width = 100, Order = 5)]
        [DataGridViewColumn("PMD", "City", Width = 100, Order = 5)]
        [DataGridViewColumn("PBO", "City", Width = 100, Order = 5)]
        public string Gi_City
        {
            get { return mGi_City; }
            set { mGi_City = value; }
        }

        /// <summary>
        /// The state is an int code picked from a combo box, not a name.
        /// </summary>
        [Data(3, NullValue = 0)]
        [MysqlColumn(NotNull = false)]
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never,
            HelpFile = "csHelp0708.chm")]
        [DataGridViewColumn("HS", "State", Width = 125, Validate = true, InvalidValue = "",
            Order = 6, ColType = typeof(DataGridViewComboBoxColumn))]
        [DataGridViewColumn("PMD", "State", Width = 125, Validate = true, InvalidValue = "",
            Order = 6, ColType = typeof(DataGridViewComboBoxColumn))]
        [DataGridViewColumn("PBO", "State", Width = 125, Validate = true, InvalidValue = "",
            Order = 6, ColType = typeof(DataGridViewComboBoxColumn))]
        public int Gi_State
        {
            get { return mGi_State; }
            set { mGi_State = value; }
        }

        /// <summary>
        /// Data allows 7 characters here, but each grid column limits input to 6.
        /// </summary>
        [Data(7, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataGridViewColumn("PMD", "Pincode", Width = 80, Order = 7, InputLength = 6)]
        [DataGridViewColumn("HS", "Pincode", Width = 80, Order = 7, InputLength = 6)]
        [DataGridViewColumn("PBO", "Pincode", Width = 80, Order = 7, InputLength = 6)]
        public string Gi_Pin
        {
            get { return mGi_Pin; }
            set { mGi_Pin = value; }
        }


        /// <summary>
        /// It has no Data or MysqlColumn attribute and appears only as a column under the 44AB key;
        /// what is actually stored is Num1.
        /// </summary>
        [DataGridViewColumn("44AB", "Change in Partners", Width = 75, Order = 5,
            ColType = typeof(DataGridViewComboBoxColumn))]
        public int Num1YesNo
        {
            // Only a value that equals iYesNo.No reads back as No; every other stored number,
            // including 0, reads as Yes. Convert.ToInt32 rounds first, so 2.4 becomes 2.
            get { int Num1Int = Convert.ToInt32(mNum1); return (Num1Int == iYesNo.No) ? iYesNo.No : iYesNo.Yes; }
            // Writing stores the int as a double in mNum1, so setting Num1YesNo replaces any
            // amount held in Num1, and the reverse is also true.
            set { mNum1 = Convert.ToDouble((int)value); }
        }

        /// <summary>
        /// It is read-only and rebuilt on each get from the current slot values.
        /// </summary>
        [Data(150, NullValue = "")]
        public string FullAddrs
        {
            get
            {
                // Joins Str2, city, state name and pin with single spaces and no trimming. Str2
                // "A", city "B", state name "S" and pin "P" give "A B S P", while an empty city
                // gives "A  S P" with two spaces.
                return mStr2 + " " + mGi_City + " " + States.GetName(mGi_State, false) + " " + mGi_Pin;
            }
        }
    }
}
