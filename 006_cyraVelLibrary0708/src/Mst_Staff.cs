/*
 * Describes staff records. StaffInfo is a serializable holder for an array of Mst_Staff, and
 * Mst_Staff maps one staff row onto an InnoDB MySQL table through attributes on its properties. A
 * static constructor builds two initial users, exposed by InitialUsers under [InitialData]. Each
 * property wraps a private field with a default, and the date properties have string twins that
 * convert through UtilsDate for text-box binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode;

using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql.mysql5;

using cyraVel.Common0708;

namespace cyraVel.Library0708
{
	#region StaffInfo

	[Serializable]
	public class StaffInfo
	{
		/// <summary>
		/// Starts as an empty array, not null.
		/// </summary>
		public Mst_Staff[] Staffs = new Mst_Staff[] { };
	}

	#endregion

	#region Mst_Staff

	[MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
	[Serializable]
	public class Mst_Staff
	{
		/// <summary>
		/// Column names matching the Staff_Cd and Password properties, for code that refers to
		/// those columns by text.
		/// </summary>
		public const string colStaff_Cd = "Staff_Cd";

		public const string colPassword = "Password";

		#region Table Initial Data

		public static readonly Type Type = typeof(Mst_Staff);

		private static Mst_Staff[] sMstStaff = { };

		static Mst_Staff()
		{
			#region Category Master Data

			List<Mst_Staff> lList = new List<Mst_Staff>();
			Mst_Staff lMstStaff = null;

			lMstStaff = new Mst_Staff(1, "ADMIN", "Administrator", UtilsDate.DateBad, UtilsDate.DateBad, null, null, null, null, null, "<PASSWORD>", ConstGen.AdminAxesArea);
			lList.Add(lMstStaff);

			lMstStaff = new Mst_Staff(2, "STAFF1", "Staff One", UtilsDate.DateBad, UtilsDate.DateBad, null, null, null, null, null, "<PASSWORD>", ConstGen.AdminAxesArea);
			lList.Add(lMstStaff);

			sMstStaff = lList.ToArray();

			#endregion	Category Master Data
		}

		[InitialData]
		public static Mst_Staff[] InitialUsers { get { return sMstStaff; } }

		#endregion

		public Mst_Staff()
		{
		}

		/// <summary>
		/// Copies every argument into its field as given, so null strings stay null and override
		/// the empty-string defaults.
		/// </summary>
		public Mst_Staff(long pStaff_Id, string pStaff_Cd, string pStaff_Nm, DateTime pDt_Joing, DateTime pDt_Birth,
			string pRes_Addrs, string pRes_Tel1, string pRes_Tel2, string pEmail1, string pQualfctn, string pPassword, long pAxes_Area)
		{
			mStaff_Id = pStaff_Id;
			mStaff_Cd = pStaff_Cd;
			mStaff_Nm = pStaff_Nm;
			mDt_Joing = pDt_Joing;
			mDt_Birth = pDt_Birth;
			mRes_Addrs = pRes_Addrs;
			mRes_Tel1 = pRes_Tel1;
			mRes_Tel2 = pRes_Tel2;
			mEmail1 = pEmail1;
			mQualfctn = pQualfctn;
			mPassword = pPassword;
			mAxes_Area = pAxes_Area;
		}

		#region Data Members

		/// <summary>
		/// -1 matches the NullValue declared on Staff_Id's Data attribute.
		/// </summary>
		private long mStaff_Id = -1;

		private string mStaff_Cd = "";
		private string mStaff_Nm = "";

		private DateTime mDt_Joing = UtilsDate.DateBad;
		private DateTime mDt_Birth = UtilsDate.DateBad;

		private string mRes_Addrs = "";

		private string mRes_Tel1 = "";
		private string mRes_Tel2 = "";

		private string mEmail1 = "";
		private string mQualfctn = "";

		private string mPassword = "";

		private long mAxes_Area;

		#endregion

		#region Properties

		// Primary Key | Auto Incremented
		[Data(20, NullValue = -1L)]
		[MysqlPrimaryKeyColumn(NotNull = true, AutoGenerate = true)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public long Staff_Id { get { return mStaff_Id; } set { mStaff_Id = value; } }

		/// <summary>
		/// Staff_Cd is not null and unique in the table, so codes must differ between rows; the
		/// seed users use ADMIN and STAFF1.
		/// </summary>
		[Data(7, NullValue = "")]
		[MysqlColumn(NotNull = true, Unique = true)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Staff_Cd { get { return mStaff_Cd; } set { mStaff_Cd = value; } }

		[Data(40, NullValue = "")]
		[MysqlColumn(NotNull = true)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Staff_Nm { get { return mStaff_Nm; } set { mStaff_Nm = value; } }

		/// <summary>
		/// The DateTime columns carry no TextBox attribute; the _Str twin below is the one marked
		/// for text-box binding.
		/// </summary>
		[Data(-1)]
		[MysqlColumn(NotNull = false)]
		public DateTime Dt_Joing { get { return mDt_Joing; } set { mDt_Joing = value; } }

		/// <summary>
		/// The getter formats Dt_Joing with UtilsDate.DateToString. The setter parses back with
		/// UtilsDate.StringToDate and writes Dt_Joing, so both properties share one field.
		/// </summary>
		[Data(10, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Dt_Joing_Str { get { return UtilsDate.DateToString(Dt_Joing); } set { Dt_Joing = UtilsDate.StringToDate(value); } }

		[Data(-1)]
		[MysqlColumn(NotNull = false)]
		public DateTime Dt_Birth { get { return mDt_Birth; } set { mDt_Birth = value; } }

		[Data(10, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Dt_Birth_Str { get { return UtilsDate.DateToString(Dt_Birth); } set { Dt_Birth = UtilsDate.StringToDate(value); } }

		[Data(140, NullValue = "")]
		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Res_Addrs { get { return mRes_Addrs; } set { mRes_Addrs = value; } }

		[Data(15, NullValue = "")]
		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Res_Tel1 { get { return mRes_Tel1; } set { mRes_Tel1 = value; } }

		[Data(15, NullValue = "")]
		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Res_Tel2 { get { return mRes_Tel2; } set { mRes_Tel2 = value; } }

		[Data(50, NullValue = "")]
		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Email1 { get { return mEmail1; } set { mEmail1 = value; } }

		[Data(20, NullValue = "")]
		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Qualfctn { get { return mQualfctn; } set { mQualfctn = value; } }

		/// <summary>
		/// Unlike the other string columns, the Data attribute here sets no NullValue.
		/// </summary>
		[Data(10)]
		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Password { get { return mPassword; } set { mPassword = value; } }

		[Data(20, NullValue = "")]
		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public long Axes_Area { get { return mAxes_Area; } set { mAxes_Area = value; } }

		/// <summary>
		/// Pads the code to at least six characters before the separator: ADMIN gives "ADMIN  -
		/// Administrator", while STAFF1, already six long, gives "STAFF1 - Staff One". Longer codes
		/// are not cut. A null Staff_Cd throws.
		/// </summary>
		public string StaffCodeAndName
		{
			get
			{
				return Staff_Cd.PadRight(6) + " - " + Staff_Nm;
			}
		}

		#endregion
	}

	#endregion
}
