/*
 * Stores one descriptive line with an amount as a serializable record in a MyISAM MySQL table. Its
 * key is Cust_Id and Module, both referencing Anx_Spf_Urf_Mn with cascade rules, plus the SCtr
 * counter.
 */
using System;
using System.Windows.Forms;
using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708
{
	[Serializable]
	[MysqlTableAttribute(typeof(cs0708), DatabaseEngine.MyISAM)]
	public class Anx_Spf_Urf_Othr
	{
		/// <summary>
		/// Starts at -1, the same value declared as NullValue for this column.
		/// </summary>
		long mCust_Id = -1;
		string mModule = "";
		int mSCtr = 0;
		string mO_Desc = "";
		double mO_Amt = 0;
		string mP_Fix_Cd = "";

		[DataAttribute(20,NullValue=-1),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never),
		MysqlReferenceColumnAttribute(typeof(Anx_Spf_Urf_Mn),ReferenceRule.Cascade,ReferenceRule.Cascade,PrimaryKey=true)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		/// <summary>
		/// A five-character key part that also references the parent table, so lines are grouped
		/// per customer and module.
		/// </summary>
		[DataAttribute(5,NullValue=""),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never), 
		MysqlReferenceColumnAttribute(typeof(Anx_Spf_Urf_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public string Module
		{
			get { return mModule; }
			set { mModule = value; }
		}

		/// <summary>
		/// Third key part, which separates several lines under the same customer and module.
		/// </summary>
		[DataAttribute(2, NullValue=0),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never),
		MysqlPrimaryKeyColumn(NotNull=true)]
		public int SCtr
		{
			get { return mSCtr; }
			set { mSCtr = value; }
		}

		[DataAttribute(50,NullValue=""),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never), 
		MysqlColumnAttribute(NotNull=false)]
		public string O_Desc
		{
			get { return mO_Desc; }
			set { mO_Desc = value; }
		}

		[DataAttribute(15,NullValue=0.0,Decimals=2),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never),
		MysqlColumnAttribute(NotNull=false)]
		public double O_Amt
		{
			get { return mO_Amt; }
			set { mO_Amt = value; }
		}

		/// <summary>
		/// A code of up to 20 characters that is not part of the key.
		/// </summary>
		[DataAttribute(20,NullValue=""),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never),
		MysqlColumnAttribute(NotNull=false)]
		public string P_Fix_Cd
		{
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}
	}
}
