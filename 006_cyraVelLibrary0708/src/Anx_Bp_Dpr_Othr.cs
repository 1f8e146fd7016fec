/*
 * Holds one row of a MySQL-mapped table with a four-column primary key: three columns reference
 * Anx_Bp_Dpr_Mn with cascade on both rules, and Dpr_SCtr is the row's own. Each property wraps a
 * private field, and attributes on the properties give the width, null value and text-box binding
 * used by the data and form layers. Dates are stored as DateTime but edited through string
 * properties that convert with UtilsDate.
 */
namespace cyraVel.Library0708
{
	using System;
	
	using cyraVel.Common0708;

	using abstraction.tattva;
	using abstraction.tattva.sql;
	using abstraction.tattva.sql.mysql5;
	using abstraction.tattva.winforms;
	using log4net;
	using DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode;


	/// <summary>A2b - partA*b</summary>
	/// <date>2010-10-29</date>
	[MysqlTable(typeof(cs0708))]
	[Serializable]
	public class Anx_Bp_Dpr_Othr : ICloneable, iCustId
	{
		/// <summary>
		/// Key and amount fields start at the NullValue their properties declare (-1 for the
		/// customer id, 0 for counters and amounts, empty text), so a new object reads as unset.
		/// </summary>
		private long mCustId = -1;
		private int mCo_Ctr = 0;
		private int mDpr_Ctr = 0;
		private int mDpr_SCtr = 0;
		private string mAddn_Desc = "";
		private DateTime mAddn_Date = UtilsDate.DateBad;
		private double mAddn_Amt = 0;

		private string mP_Fix_Cd = "";
		private DateTime mPut2Use_Date = UtilsDate.DateBad;
		private double mRate_Addtnl = 0;
		
		public Anx_Bp_Dpr_Othr()
		{ }

		/// <summary>Customer Id</summary>
		[Data(20, NullValue = -1L)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlReferenceColumn(typeof(Anx_Bp_Dpr_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public Int64 Cust_Id {
			get { return mCustId; }
			set { mCustId = value; }
		}
		/// <summary>Company Counter</summary>
		[Data(2, NullValue = 0)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlReferenceColumn(typeof(Anx_Bp_Dpr_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public int Co_Ctr {
			get { return mCo_Ctr; }
			set { mCo_Ctr = value; }
		}

		/// <summary>DprCounter</summary>
		[Data(2, NullValue = 0)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlReferenceColumn(typeof(Anx_Bp_Dpr_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public int Dpr_Ctr {
			get { return mDpr_Ctr; }
			set { mDpr_Ctr = value; }
		}
		
		/// <summary>Item Counter</summary>
		[Data(2, NullValue = 0)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlPrimaryKeyColumn(NotNull = false)]
		public int Dpr_SCtr {
			// This is the only key column that does not reference the parent table, so it
			// separates several rows under one Anx_Bp_Dpr_Mn key; DprKey leaves it out.
			get { return mDpr_SCtr; }
			set { mDpr_SCtr = value; }
		}

		/// <summary>Item Description</summary>
		[Data(25, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		public string Addn_Desc {
			get { return mAddn_Desc; }
			set { mAddn_Desc = value; }
		}
		
		/// <summary>Addition Date</summary>
		[Data(-1)]
		[MysqlColumn(NotNull = false)]
		public DateTime Addn_Date {
			get { return mAddn_Date; }
			set { mAddn_Date = value; }
		}
		/// <summary>Addition Date</summary>
		[Data(10, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Addn_Date_Str {
			// Reads and writes pass straight through Addn_Date, so the two forms never drift
			// apart; only this string form carries a TextBox attribute.
			get { return UtilsDate.DateToString( Addn_Date ); }
			// Whatever UtilsDate.StringToDate returns for unparsable text is stored as the date.
			set { Addn_Date = UtilsDate.StringToDate( value ); }
		}

		/// <summary>Addition Amount</summary>
		[Data(15, NullValue = 0d, Decimals = 2)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = true)]
		public double Addn_Amt {
			get { return mAddn_Amt; }
			set { mAddn_Amt = value; }
		}

		// #1 section type
		/// <summary>Section Counter</summary>
		[Data(20, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		public string P_Fix_Cd {
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}
		
		/// <summary>Putting to the date</summary>
		[Data(-1)]
		[MysqlColumn(NotNull = false)]
		public DateTime Put2Use_Date {
			get { return mPut2Use_Date; }
			set { mPut2Use_Date = value; }
		}
		/// <summary>Put to use Date</summary>
		[Data(10, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Put2Use_Date_Str {
			get { return UtilsDate.DateToString( Put2Use_Date ); }
			set { Put2Use_Date = UtilsDate.StringToDate( value ); }
		}

		/// <summary>Additional depreciation rate</summary>
		[Data(5, NullValue = 0d, Decimals = 2)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		public double Rate_Addtnl {
			get { return mRate_Addtnl; }
			set { mRate_Addtnl = value; }
		}
		
		#region public properties
		/// <summary>key</summary>
		public string DprKey {
			// Joins the three parent-key columns with commas, e.g. Cust_Id 15, Co_Ctr 1, Dpr_Ctr 3
			// gives "15,1,3"; rows differing only in Dpr_SCtr share this key.
			get { return Cust_Id	+ "," + Co_Ctr + "," + Dpr_Ctr; }
		}
		#endregion public properties
		#region ICloneable implementation
		public object Clone() {
			// A shallow copy is enough because every field is a value type or an immutable string,
			// so the clone can be edited without touching the original.
			return MemberwiseClone();
		}
		#endregion

	}
}
