/*
 * Records one logged action: when it happened, which staff member acted, which customer it
 * concerned, and the module and action names. The record is stored as a MySQL table row.
 * Display-only properties derive a formatted time and a module description. SetNames fills the
 * staff and customer names from lookup dictionaries after loading.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;

using cyraVel.Common0708;
using abstraction;
using abstraction.tattva.winforms;
using System.Windows.Forms;
using cyraVel.Library0708;
using abstraction.tattva;


namespace cyraVel.Library0708
{
	[Serializable]
	[abstraction.tattva.sql.mysql5.MysqlTable(typeof(cs0708), abstraction.tattva.sql.mysql5.DatabaseEngine.InnoDB)]
	public class Session
	{
		private long mSsn_Key = -1;
		/// <summary>
		/// Holds DateTime ticks, which TymeStr and SessionColl.Filter read back. -1 means unset.
		/// </summary>
		private long mTyme = -1;
		private long mStaff_Id = -1;
		private long mCust_Id = -1;
		private string mModule = "";
		private string mAction = "";

		private string mStaff_Nm = string.Empty;
		private string mCust_Nm = string.Empty;

		public Session()
		{
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[Data(20)]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull=true)]
		public long Ssn_Key
		{
			get{return mSsn_Key;}
			set{mSsn_Key = value;}
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[Data(20, NullValue = -1L)]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = true)]
		public long Tyme
		{
			get { return mTyme;}
			set { mTyme = value;}
		}

		/// <summary>
		/// Formats the ticks as day/month/year with a 24-hour time. While Tyme is still -1, the
		/// DateTime constructor throws ArgumentOutOfRangeException.
		/// </summary>
		public string TymeStr
		{
			get { return new DateTime(mTyme).ToString("dd/MM/yyyy HH:mm");}
		}
		[abstraction.tattva.sql.mysql5.MysqlColumn()]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[Data(20, NullValue = -1L)]
		public long Staff_Id
		{
			get{return mStaff_Id;}
			set{mStaff_Id = value;}
		}
		[abstraction.tattva.sql.mysql5.MysqlColumn()]
		[Data(20, NullValue = -1L)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = false)]
		[Data(50, NullValue = "")]
		public string Module
		{
			get{return mModule;}
			set{mModule = value;}
		}

		/// <summary>
		/// Parses Module as an eModules name or number, then uses the enum's integer value to index
		/// ModuleDesc.ModuDesc. Any failure, such as an empty or unknown Module or a missing entry,
		/// yields an empty string.
		/// </summary>
		public string ModuleStr
		{
			get
			{
				string retval =string.Empty;
				try
				{
					eModules mod = (eModules)Enum.Parse(typeof(eModules), mModule);
					retval  = ModuleDesc.ModuDesc[(int)mod];
				}catch{retval = string.Empty;}
				return retval;
			}
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull= false)]
		[Data(50, NullValue = "")]
		public string Action
		{
			get{return mAction;}
			set{mAction = value;}
		}

		public string Staff_Nm
		{
			get {return mStaff_Nm;}
			set {mStaff_Nm = value;}
		}
		public string Cust_Nm
		{
			get { return mCust_Nm; }
			set { mCust_Nm = value; }
		}

		/// <summary>
		/// Both dictionaries are keyed by id. An id that is not found leaves the matching name
		/// unchanged, which is empty unless it was set before.
		/// </summary>
		public void SetNames(Dictionary<long, Mst_Staff> ldicStaff, Dictionary<long, Mst_Cly_Off> ldicCusts)
		{
			Mst_Staff staff = null;
			Mst_Cly_Off client = null;
			if(ldicStaff.TryGetValue(mStaff_Id, out staff))
			{
				mStaff_Nm = staff.Staff_Nm;
			}
			if(ldicCusts.TryGetValue(mCust_Id, out client))
			{
				mCust_Nm = client.FullName;
			}
		}
	}
}
