// Stand-in for the previous year's release (cyraVel.Library 1.6.20.0 of 2006-07), which cannot be
// had: its schema cs0607 with only the client-master tables and members that this year's code
// reads, mapped through abstraction.tattva like this year's cs0708.
using System;
using System.Collections.Generic;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library
{
	/// <summary>
	/// The previous year's schema; one read-only property per table, as in cs0708.
	/// </summary>
	[MysqlSchema()]
	public class cs0607
	{
		private Mst_Cly_Group mMstClyGroup;
		private Mst_Cly_Off mMstClyOff;
		private Mst_Cly_Prsnl mMstClyPrsnl;
		private Mst_Cly_Ret mMstClyRet;
		private Mst_Cly_Misc mMstClyMisc;
		private Mst_Cly_Gi mMstClyGi;
		private SrvcTax_Mst mSrvcTaxMst;

		public Mst_Cly_Group MstClyGroup { get { return mMstClyGroup; } }
		public Mst_Cly_Off MstClyOff { get { return mMstClyOff; } }
		public Mst_Cly_Prsnl MstClyPrsnl { get { return mMstClyPrsnl; } }
		public Mst_Cly_Ret MstClyRet { get { return mMstClyRet; } }
		public Mst_Cly_Misc MstClyMisc { get { return mMstClyMisc; } }
		public Mst_Cly_Gi MstClyGi { get { return mMstClyGi; } }
		public SrvcTax_Mst SrvcTaxMst { get { return mSrvcTaxMst; } }
	}

	/// <summary>
	/// Previous year's groups, as handed to the client for picking a client to migrate.
	/// </summary>
	[Serializable]
	public class GroupInfo
	{
		public Mst_Cly_Group[] Groups = new Mst_Cly_Group[0];
	}

	[Serializable]
	[MysqlTable(typeof(cs0607), DatabaseEngine.InnoDB)]
	public class Mst_Cly_Group
	{
		[Data(20, NullValue = -1L), MysqlPrimaryKeyColumn(NotNull = true, AutoGenerate = true)]
		public long Grp_Id { get; set; } = -1L;

		[Data(6, NullValue = ""), MysqlColumn(NotNull = true, Unique = true)]
		public string Grp_Code { get; set; } = "";

		[Data(40, NullValue = ""), MysqlColumn(NotNull = true)]
		public string Grp_Name { get; set; } = "";

		[Data(140, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Grp_Addrs { get; set; } = "";
	}

	[Serializable]
	[MysqlTable(typeof(cs0607), DatabaseEngine.InnoDB)]
	public class Mst_Cly_Off
	{
		[Data(20, NullValue = -1L), MysqlPrimaryKeyColumn(NotNull = true, AutoGenerate = true)]
		public long Cust_Id { get; set; } = -1L;

		[Data(10, NullValue = ""), MysqlColumn(NotNull = true, Unique = true)]
		public string Cust_Cd { get; set; } = "";

		[Data(75, NullValue = ""), MysqlColumn(NotNull = true)]
		public string Cust_Nm { get; set; } = "";

		/// <summary>
		/// -1 means no group.
		/// </summary>
		[Data(20, NullValue = -1L), MysqlColumn(NotNull = false)]
		public long Grp_Id { get; set; } = -1L;

		[Data(1, NullValue = ""), MysqlColumn(NotNull = true)]
		public string Status { get; set; } = "I";

		[Data(140, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Off_Addrs { get; set; } = "";

		[Data(30, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Off_City { get; set; } = "";

		[Data(10, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Off_Pin { get; set; } = "";

		[Data(-1, NullValue = ""), MysqlColumn(NotNull = false)]
		public DateTime Dt_Brth_Inco { get; set; } = DateTime.MinValue;

		[Data(15, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Pan_No { get; set; } = "";

		[Data(20, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Ward_No { get; set; } = "";

		[Data(50, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Email1 { get; set; } = "";

		/// <summary>
		/// The client file's password; empty when the file has none.
		/// </summary>
		[Data(20, NullValue = ""), MysqlColumn(NotNull = false)]
		public string RVak { get; set; } = "";

		/// <summary>
		/// List row: code, name, status, group code, group name; the row's Tag holds this record.
		/// </summary>
		public System.Windows.Forms.ListViewItem Lvi(Dictionary<long, Mst_Cly_Group> pGroups)
		{
			Mst_Cly_Group lGroup = null;
			if (Grp_Id != -1L)
			{
				pGroups.TryGetValue(Grp_Id, out lGroup);
			}
			return new System.Windows.Forms.ListViewItem(new string[] { Cust_Cd, Cust_Nm, Status,
				lGroup == null ? string.Empty : lGroup.Grp_Code, lGroup == null ? string.Empty : lGroup.Grp_Name }) { Tag = this };
		}
	}
}
