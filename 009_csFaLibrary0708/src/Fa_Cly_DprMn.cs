/*
 * Holds one row of the Fa_Cly_DprMn table for a customer and year. It links to an account through
 * Acc_Code and carries a rate plus several amount fields. The attributes mark each property's
 * column, size and null value, and the text-box binding. Two derived properties report whether the
 * row has enough data to keep, and build a text key from its three key parts.
 */
using System;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using System.Windows.Forms;
using cs_Fa.Library0708;

namespace cs_Fa.Library0708 
{
	[Serializable]
	[MysqlTableAttribute(typeof(cs0708), DatabaseEngine.InnoDB)]
	public class Fa_Cly_DprMn
	{

		private string mNrrtns = "";
		/// <summary>
		/// -1 means no customer is set yet; DprKey then starts with "-1".
		/// </summary>
		private long mCust_Id = -1;
		private int mYear_CN = 1;
		/// <summary>
		/// Left unassigned, so it is 0 until set.
		/// </summary>
		private int mCtr_Dpr;
		private int mDpr_Method = 1;
		/// <summary>
		/// -1 means no account is chosen, and IsValidRow returns false while it stays -1.
		/// </summary>
		private long mAcc_Code = -1;
		private double mDpr_Rate;
		private double mDpr_Opng = 0;
		private double mDpr_Add_B4S = 0;
		private double mDpr_Add_AfS = 0;
		private double mDpr_Dedtns = 0;
		private double mDpr_UpTo31_3 = 0;
		private double mDpr_WrtnBakInYr = 0;
		private double mNet_PrvsYr = 0;


		public Fa_Cly_DprMn()
		{ }


		/// <summary>
		/// Cust_Id and Year_CN both reference Fa_Cly_Misc with cascading rules and are marked as
		/// key parts. Together with Ctr_Dpr they identify a row, and these are the three values
		/// DprKey joins.
		/// </summary>
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlReferenceColumn(typeof(Fa_Cly_Misc), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey =true)]
		[Data(20)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		[MysqlReferenceColumn(typeof(Fa_Cly_Misc), ReferenceRule.Cascade, ReferenceRule.Cascade,PrimaryKey=true)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[Data(1)]
		public int Year_CN
		{
			get { return mYear_CN; }
			set { mYear_CN = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlPrimaryKeyColumn()]
		[Data(3)]
		public int Ctr_Dpr
		{
			get { return mCtr_Dpr; }
			set { mCtr_Dpr = value; }
		}
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = true)]
        [Data(1, NullValue = 0)]
		public int Dpr_Method
		{
			get { return mDpr_Method; }
			set { mDpr_Method = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlReferenceColumn(typeof(Fa_Cly_Acc), ReferenceRule.Cascade, ReferenceRule.Cascade)]
		[Data(20, NullValue = 0)]
		public long Acc_Code
		{
			get { return mAcc_Code; }
			set { mAcc_Code = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[Data(250, NullValue = "")]
		public string Nrrtns
		{
			get { return mNrrtns; }
			set { mNrrtns = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[Data(5, Decimals = 2, NullValue = 0.0)]
		public double Dpr_Rate
		{
			get { return mDpr_Rate; }
			set { mDpr_Rate = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[Data(15, Decimals = 2, NullValue = 0.0)]
		[MysqlColumn(NotNull = false)]
		public double Dpr_Opng
		{
			get { return mDpr_Opng; }
			set { mDpr_Opng = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[Data(15, Decimals = 2, NullValue = 0.0)]
		public double Dpr_Add_B4S
		{
			get { return mDpr_Add_B4S; }
			set { mDpr_Add_B4S = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[Data(15, Decimals = 2, NullValue = 0.0)]
		[MysqlColumn(NotNull = false)]
		public double Dpr_Add_AfS
		{
			get { return mDpr_Add_AfS; }
			set { mDpr_Add_AfS = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[Data(15, Decimals = 2, NullValue = 0.0)]
		public double Dpr_Dedtns
		{
			get { return mDpr_Dedtns; }
			set { mDpr_Dedtns = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[Data(15, Decimals = 2, NullValue = 0.0)]
		public double Dpr_UpTo31_3
		{
			get { return mDpr_UpTo31_3; }
			set { mDpr_UpTo31_3 = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[Data(15, Decimals = 2, NullValue = 0.0)]
		public double Dpr_WrtnBakInYr
		{
			get { return mDpr_WrtnBakInYr; }
			set { mDpr_WrtnBakInYr = value; }
		}

		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[Data(15, Decimals = 2, NullValue = 0.0)]
		public double Net_PrvsYr
		{
			get { return mNet_PrvsYr; }
			set { mNet_PrvsYr = value; }
		}

		/// <summary>
		/// True only when an account is set and at least one of Dpr_Opng, Dpr_Add_AfS, Dpr_Add_B4S
		/// or Dpr_Dedtns is above zero. Dpr_Rate, Dpr_UpTo31_3, Dpr_WrtnBakInYr and Net_PrvsYr are
		/// not checked. For example Acc_Code 12 with only Dpr_Dedtns 500 is valid, but a row whose
		/// amounts are all zero or negative is not.
		/// </summary>
		public bool IsValidRow
		{
			get 
			{
				return ((Acc_Code != -1) && (Dpr_Opng > 0.0 || Dpr_Add_AfS > 0.0 || Dpr_Add_B4S > 0.0 || Dpr_Dedtns > 0.0)); 
			}
		}

		/// <summary>
		/// Joins the three key parts with commas; Cust_Id 7, Year_CN 1 and Ctr_Dpr 3 give "7,1,3",
		/// so rows with equal keys give equal strings.
		/// </summary>
		public string DprKey
		{
			get
			{
				return Cust_Id + "," + Year_CN + "," + Ctr_Dpr;  
			}
		}
	}
}
