/*
 * Holds one employer's salary details for a customer as a serializable record, mapped through
 * attributes to an InnoDB MySQL table and keyed by Cust_Id plus Co_Ctr. Three arrays of
 * Anx_Sal_Othr child rows carry the allowances, perquisites and deductions that belong to it.
 * SetKeys is the only member that writes the parent keys into those child rows, so a caller who
 * changes Cust_Id or Co_Ctr directly must still call SetKeys to keep the children in step.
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
	[MysqlTableAttribute(typeof(cs0708),DatabaseEngine.InnoDB)]
	public class Anx_Sal_Mn
	{
		#region Keys and coditional columns
		long mCust_Id = 0;
		int mCo_Ctr = 0;
		#endregion Keys and coditional columns

		#region Data columns
		string mCo_Name = "";
		/// <summary>
		/// Default 3 is not 1, so a new record reports Govt_YN as "2".
		/// </summary>
		int mCatgory = 3;
		int mDrctor_YN = 1;
		double mProf_Tax = 0;
		double mTDS = 0;
		int mMnths_Wrkd = 12;
		string mCo_Addrs = "";
		string mCo_City = "";
		int mCo_State = 0;
		string mCo_Pin = "";
		double mSal_Amt = 0;
		string mEmplyr_PAN = "";
		#endregion Data columns

		/// <summary>
		/// The child arrays start empty, not null, so SetKeys can loop over them before any are
		/// assigned.
		/// </summary>
		Anx_Sal_Othr[] mOthersAllc = new Anx_Sal_Othr[0];
		Anx_Sal_Othr[] mOthersPrqs = new Anx_Sal_Othr[0];
		Anx_Sal_Othr[] mOthersDedn = new Anx_Sal_Othr[0];

		#region Keys and conditional columns
		/// <summary>
		/// First part of the composite primary key; it references Mst_Cly_Off, and cascade is set
		/// for both reference rules.
		/// </summary>
		[DataAttribute(20,NullValue=-1),
		MysqlReferenceColumnAttribute(typeof(Mst_Cly_Off),ReferenceRule.Cascade,ReferenceRule.Cascade,PrimaryKey=true),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		/// <summary>
		/// Second part of the composite key, so one Cust_Id can hold several rows that differ only
		/// by Co_Ctr.
		/// </summary>
		[DataAttribute(2, NullValue=0),
		MysqlPrimaryKeyColumn,
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public int Co_Ctr
		{
			get { return mCo_Ctr; }
			set { mCo_Ctr = value; }
		}
		#endregion Keys and conditional columns

		#region Data columns
		[DataAttribute(50,NullValue=""),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string Co_Name
		{
			get { return mCo_Name; }
			set { mCo_Name = value; }
		}

		/// <summary>
		/// Shown in a combo box, and the value 1 is the one Govt_YN maps to "1".
		/// </summary>
		[DataAttribute(1,NullValue=0),
		MysqlColumnAttribute(NotNull=true),
		ComboBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int Catgory
		{
			get { return mCatgory; }
			set { mCatgory = value; }
		}

		[DataAttribute(1,NullValue=0),
		MysqlColumnAttribute(NotNull=true),
		ComboBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int Drctor_YN
		{
			get { return mDrctor_YN; }
			set { mDrctor_YN = value; }
		}

		[DataAttribute(15,NullValue=0.0,Decimals=2),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public double Prof_Tax
		{
			get { return mProf_Tax; }
			set { mProf_Tax = value; }
		}

		[DataAttribute(15,NullValue=0.0,Decimals=2),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public double TDS
		{
			get { return mTDS; }
			set { mTDS = value; }
		}

		[DataAttribute(2,NullValue=0),
		MysqlColumnAttribute(NotNull=true),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int Mnths_Wrkd
		{
			get { return mMnths_Wrkd; }
			set { mMnths_Wrkd = value; }
		}

		[DataAttribute(140,NullValue=""),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string Co_Addrs
		{
			get { return mCo_Addrs; }
			set { mCo_Addrs = value; }
		}

		[DataAttribute(25,NullValue=""),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string Co_City
		{
			get { return mCo_City; }
			set { mCo_City = value; }
		}

		[DataAttribute(3,NullValue=0),
		MysqlColumnAttribute(NotNull=false),
		ComboBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int Co_State
		{
			get { return mCo_State; }
			set { mCo_State = value; }
		}

		[DataAttribute(7,NullValue=""),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string Co_Pin
		{
			get { return mCo_Pin; }
			set { mCo_Pin = value; }
		}

		[DataAttribute(15,NullValue=0.0,Decimals=2),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public double Sal_Amt
		{
			get { return mSal_Amt; }
			set { mSal_Amt = value; }
		}

		[DataAttribute(12,NullValue=""),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string Emplyr_PAN
		{
			get { return mEmplyr_PAN; }
			set { mEmplyr_PAN = value; }
		}

		#endregion Data columns
		#region Other accessors
		/// <summary>
		/// Derived and read-only, with no DataAttribute. Catgory 1 gives "1", and any other value,
		/// such as the default 3, gives "2".
		/// </summary>
		public string Govt_YN
		{
			get
			{
				string lString = (1==mCatgory) ? "1" : "2";
				return lString;
			}
		}

		public Anx_Sal_Othr[] OthersAllc
		{
			get { return mOthersAllc; }
			set { mOthersAllc = value; }
		}

		public Anx_Sal_Othr[] OthersPrqs
		{
			get { return mOthersPrqs; }
			set { mOthersPrqs = value; }
		}

		public Anx_Sal_Othr[] OthersDedn
		{
			get { return mOthersDedn; }
			set { mOthersDedn = value; }
		}

		/// <summary>
		/// Sets this record's keys, then copies the same pair into every row of all three child
		/// arrays.
		/// </summary>
		public void SetKeys(long pCustId, int pCoCtr)
		{
			Cust_Id = pCustId;
			Co_Ctr = pCoCtr;

			// The helper does nothing for a null or empty array.
			SetCustIdInOtherArray(mOthersDedn, pCustId, pCoCtr);
			SetCustIdInOtherArray(mOthersAllc, pCustId, pCoCtr);
			SetCustIdInOtherArray(mOthersPrqs, pCustId, pCoCtr);

			// Only deduction rows are renumbered and get the fixed prefix code. With three
			// deductions, Sub_Ctr becomes 1, 2, 3 in array order, while allowance and perquisite
			// rows keep their own Sub_Ctr and P_Fix_Cd.
			int lSubCtr = 1;
			foreach (Anx_Sal_Othr lOthr in mOthersDedn)
			{
				lOthr.P_Fix_Cd = "01DdnOthers";
				lOthr.Sub_Ctr = lSubCtr++;
			}
		}
		#endregion Other accessors

		/// <summary>
		/// Overwrites Cust_Id and Co_Ctr on each element in place and leaves the other fields
		/// untouched.
		/// </summary>
		private void SetCustIdInOtherArray(Anx_Sal_Othr[] pOthers, long pCustId, int pCoCtr)
		{
			if (null != pOthers && pOthers.Length > 0)
			{
				foreach (Anx_Sal_Othr lOthr in pOthers)
				{
					lOthr.Cust_Id = pCustId;
					lOthr.Co_Ctr = pCoCtr;
				}
			}
		}
	}
}
