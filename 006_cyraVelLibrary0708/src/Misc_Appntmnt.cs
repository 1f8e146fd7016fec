/*
 * Models a staff appointment row bound to the cs0708 table, plus a small holder that numbers a
 * batch of appointments for one staff member. Misc_Appntmnt rows are keyed by Staff_Id, which
 * references Mst_Staff, together with the counter A_Ctr. AppntmtInfo takes an array through
 * SetUserApp, and SetStaffIdCtr then stamps a staff id and a running counter onto each entry.
 * SetUserApp must therefore be called first, or SetStaffIdCtr walks the empty default array and
 * changes nothing.
 */
using System;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva;
using abstraction.tattva.winforms;
using System.Windows.Forms;
using cyraVel.Common0708;

namespace cyraVel.Library0708
{
    [Serializable]
    [MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
    public class Misc_Appntmnt : iCustDetails, iCustId
    {
        /// <summary>
        /// Ids start at -1 and dates start at UtilsDate.DateBad, so a new object holds no staff,
        /// customer or date until these are set.
        /// </summary>
        long mStaff_Id = -1;
        string mStaff_Nm = "";
        int mA_Ctr;
        long mCust_Id = -1;
        string mCust_Cd = "";
        DateTime mA_Date = UtilsDate.DateBad;
        DateTime mA_Time = UtilsDate.DateBad;
        string mA_With = "";
        string mA_Purpose = "";
        double mTime_Devoted;
        string mJob_Category = "";
        string mRemarks = "";
        string mCust_Nm= string.Empty;

        public Misc_Appntmnt()
        {
        }

        [Data(7)]
        [MysqlReferenceColumn(typeof(Mst_Staff), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public long Staff_Id { get { return mStaff_Id; } set { mStaff_Id = value; } }

        /// <summary>
        /// Staff_Nm, Cust_Cd and Cust_Nm carry no Mysql column attribute, unlike the other
        /// properties.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(40, NullValue = "")]
        public string Staff_Nm { get { return mStaff_Nm; } set { mStaff_Nm = value; } }

        [Data(4)]
        [MysqlPrimaryKeyColumn(NotNull=true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int A_Ctr { get { return mA_Ctr; } set { mA_Ctr = value; } }

        /// <summary>
        /// Cust_Id references Mst_Cly_Off with Cascade for both rules. Its NullValue of -1L matches
        /// the field's starting value.
        /// </summary>
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade)]
        [Data(20, NullValue = -1L)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(7, NullValue = "")]
        public string Cust_Cd { get { return mCust_Cd; } set { mCust_Cd = value; } }

        [Data(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Cust_Nm { get { return mCust_Nm; } set { mCust_Nm = value; } }

        [Data(-1)]
        [MysqlColumn(NotNull = true)]
        public DateTime A_Date { get { return mA_Date; } set { mA_Date = value; } }

        /// <summary>
        /// A_Date_Str keeps no field of its own. Reading it formats A_Date through
        /// UtilsDate.DateToString, and writing it replaces A_Date with the result of
        /// UtilsDate.StringToDate.
        /// </summary>
        [Data(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string A_Date_Str { get { return UtilsDate.DateToString(A_Date); } set { A_Date = UtilsDate.StringToDate(value); } }

        [Data(-1)]
        [MysqlColumn(NotNull = false)]
        public DateTime A_Time { get { return mA_Time; } set { mA_Time = value; } }

        [Data(20, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string A_With { get { return mA_With; } set { mA_With = value; } }

        [Data(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string A_Purpose { get { return mA_Purpose; } set { mA_Purpose = value; } }

        /// <summary>
        /// Time_Devoted is stored as a double with a Data size of 4, Decimals = 2 and a NullValue
        /// of 0d.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(4, NullValue = 0d, Decimals = 2)]
        [MysqlColumn(NotNull = false)]
        public double Time_Devoted { get { return mTime_Devoted; } set { mTime_Devoted = value; } }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        [Data(7, NullValue = "")]
        public string Job_Category { get { return mJob_Category; } set { mJob_Category = value; } }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(210, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Remarks { get { return mRemarks; } set { mRemarks = value; } }
    }

    /// <summary>
    /// Both arrays start empty rather than null, so HasData and SetStaffIdCtr can run on a new
    /// instance.
    /// </summary>
    [Serializable]
    public class AppntmtInfo
    {
        public Misc_Appntmnt[] AppMn = new Misc_Appntmnt[0];
        public Mst_Staff[] Staffs = new Mst_Staff[0];

        /// <summary>
        /// Stores the caller's array reference itself, so changes made later by SetStaffIdCtr land
        /// on the same objects the caller holds.
        /// </summary>
        public void SetUserApp(Misc_Appntmnt[] pModul)
        {
            AppMn = pModul;
        }

        /// <summary>
        /// Overwrites Staff_Id and A_Ctr on each stored appointment in array order. For example,
        /// with three entries and pStaffId 12, they get Staff_Id 12 and A_Ctr 1, 2 and 3. The
        /// counter restarts at 1 on every call, so the (Staff_Id, A_Ctr) pair is unique within one
        /// batch.
        /// </summary>
        public  void SetStaffIdCtr(long pStaffId)
        {
            int ctr = 1;

            foreach (Misc_Appntmnt myAp in AppMn)
            {
                myAp.Staff_Id = pStaffId;
                myAp.A_Ctr = ctr++;
            }
        }

        /// <summary>
        /// Checks only AppMn, so entries in Staffs do not count.
        /// </summary>
        public bool HasData { get { return AppMn.Length > 0; } }
    }
}
