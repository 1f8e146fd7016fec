/*
 * Holds one row of a miscellaneous lookup table in MyISAM MySQL: a type, a counter, a fixed code
 * and a description, all declared NotNull.
 */
using System;
using System.Windows.Forms;
using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708
{
	[Serializable]
	[MysqlTableAttribute(typeof(cs0708), DatabaseEngine.MyISAM)]
	public class Mst_Misc
	{
		#region Keys and conditional columns
		int mM_Ctr = 0;
		string mM_Type = "";
		string mM_Fix_Cd = "";
		#endregion Keys and conditional columns

		#region Data columns
		string mM_Desc = "";
		#endregion Data columns
		#region Keys and conditional columns
		/// <summary>
		/// M_Type is the only property marked as a primary key; M_Ctr and M_Fix_Cd below are plain
		/// required columns despite the region name.
		/// </summary>
		[DataAttribute(10, NullValue=""),
		MysqlPrimaryKeyColumn(NotNull=true),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string M_Type
		{
			get { return mM_Type; }
			set { mM_Type = value; }
		}

		[DataAttribute(3,NullValue=0),
		MysqlColumnAttribute(NotNull=true),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int M_Ctr
		{
			get { return mM_Ctr; }
			set { mM_Ctr = value; }
		}

		/// <summary>
		/// A required code of up to 15 characters.
		/// </summary>
		[DataAttribute(15,NullValue=""),
		MysqlColumnAttribute(NotNull=true),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string M_Fix_Cd
		{
			get { return mM_Fix_Cd; }
			set { mM_Fix_Cd = value; }
		}
		#endregion Keys and conditional columns
		#region Data columns
		/// <summary>
		/// A required text of up to 50 characters.
		/// </summary>
		[DataAttribute(50,NullValue=""),
		MysqlColumnAttribute(NotNull=true),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string M_Desc
		{
			get { return mM_Desc; }
			set { mM_Desc = value; }
		}
		#endregion Data columns
	}
}
