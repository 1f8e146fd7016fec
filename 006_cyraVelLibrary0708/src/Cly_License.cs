/*
 * Holds one license record as a serializable object tied to cubicLicense with the InnoDB engine.
 * It has thirteen properties, and each one only reads or writes its own private field, with no
 * checks or conversion. Each property carries three attributes: a Data attribute giving a size and
 * a null value, a TextBox attribute, and a Mysql column attribute.
 */
using System;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva;
using abstraction.tattva.winforms;
using System.Windows.Forms;
using System.Data.SqlClient;
using cyraVel.Common0708;
using System.Windows.Forms.VisualStyles;
/*Class to Manage License*/

namespace cyraVel.Library0708
{
    [Serializable]
    [MysqlTable(typeof(cubicLicense), DatabaseEngine.InnoDB)]
    public class Cly_License
    {
        /// <summary>
        /// Text fields start as empty strings and number fields start at 0, which matches the
        /// NullValue given on each property's Data attribute.
        /// </summary>
        string mClyCode = "";
        int mAssYear;
        string mMnPerson = "";
        string mCoName = "";
        string mAgent = "";
        string mEmail = "";
        string mClyAddrs = "";
        string mClyPhone = "";
        int mClyWrkgNodes;
        int mModuleVal;
        string mContactPerson = "";
        string mCity = "";
        int mFees;

        public Cly_License()
        {

        }

        /// <summary>
        /// Every TextBox attribute in this class sets both DataSourceUpdateMode and
        /// ControlUpdateMode to Never, unlike those in Misc_Appntmnt, which set only
        /// DataSourceUpdateMode.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(15, NullValue = "")]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public string Cly_Code { get { return mClyCode; } set { mClyCode = value; } }

        /// <summary>
        /// Five properties are marked MysqlPrimaryKeyColumn with NotNull = true: Cly_Code,
        /// Ass_Year, Cly_Wrkg_Nodes, Module_Val and Fees. The other eight use MysqlColumn with
        /// NotNull = false.
        /// </summary>
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [Data(4, NullValue = 0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        public int Ass_Year { get { return mAssYear; } set { mAssYear = value; } }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(45, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Mn_Person { get { return mMnPerson; } set { mMnPerson = value; } }

        [Data(45, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string Co_Name { get { return mCoName; } set { mCoName = value; } }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(45, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Agent { get { return mAgent; } set { mAgent = value; } }

        [Data(50, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string Email { get { return mEmail; } set { mEmail = value; } }

        [Data(140, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string Cly_Addrs { get { return mClyAddrs; } set { mClyAddrs = value; } }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(60, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Cly_Phone { get { return mClyPhone; } set { mClyPhone = value; } }

        /// <summary>
        /// The int field cannot itself hold null, so 0 is the value named as NullValue here. The
        /// Data size given is 2.
        /// </summary>
        [Data(2, NullValue = 0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Cly_Wrkg_Nodes { get { return mClyWrkgNodes; } set { mClyWrkgNodes = value; } }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(10, NullValue = 0)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Module_Val { get { return mModuleVal; } set { mModuleVal = value; } }

        [Data(45, NullValue = "")]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [MysqlColumn(NotNull = false)]
        public string Contact_Person { get { return mContactPerson; } set { mContactPerson = value; } }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(15, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string City { get { return mCity; } set { mCity = value; } }

        /// <summary>
        /// Fees is an int with Data size 5. Because it is in the key set like Module_Val, two rows
        /// that differ only in Fees count as different key values.
        /// </summary>
        [Data(5, NullValue = 0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Fees { get { return mFees; } set { mFees = value; } }
    }
}
