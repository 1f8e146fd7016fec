/*
 * Holds one business-profit record for a customer. Attributes map it to a MySQL table and bind it
 * to WinForms controls, with Cust_Id and Co_Ctr as the composite key. The scalar properties are
 * columns. The array properties carry no column attributes and are filled in memory:
 * BpInfo.AddBpOthers sorts detail rows into them by P_Fix_Cd prefix, and BpInfo.AddDpr fills
 * DprMn. BpInfo.SetNumbering later rewrites Cust_Id and Co_Ctr here and copies them into every
 * child row.
 */
using System;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708 {
	[Serializable]
	[MysqlTable( typeof(cs0708) )]
	public class Anx_BP_Mn:iCustId {
		/// <summary>
		/// Starts at -1, the same value the Data attribute on Cust_Id declares as its null value.
		/// </summary>
		private long mCustId = -1;
		private int mCo_Ctr;
		private string mCo_Name = "";
		private string mOthr_Hdg = "";

		private int mSecn44;
		private double mTDS;
		private int mST_Bsns_Yn = 1;
		private double mBuk_Profit;

		/// <summary>
		/// All detail arrays start empty rather than null, so BpInfo can iterate them before they
		/// are filled; the setters still accept null.
		/// </summary>
		private Anx_BP_Othr[] mPlIncluded = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mIcs = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mDcs = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mAllblDisa = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mOthrInfo = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mData44 = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mData44AE = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mAddn44 = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mDedn44 = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mBukP_AddDed = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mAddnBukP = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mDednBukP = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mBukPMisc = new Anx_BP_Othr[0];

		private Anx_Bp_Dpr_Mn[] mDprMn = new Anx_Bp_Dpr_Mn[0];

		private Anx_BP_Othr[] mDiOthr = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mGain44 = new Anx_BP_Othr[0];
		private Anx_BP_Othr[] mDedn35 = new Anx_BP_Othr[0];

		public Anx_BP_Mn() { }

		/// <summary>
		/// Part of the primary key, and a reference to Mst_Cly_Off with cascade rules for both
		/// referential actions.
		/// </summary>
		[MysqlReferenceColumn( typeof( Mst_Cly_Off ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true )]
		[Data( 20, NullValue = -1L )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public long Cust_Id {
			get { return mCustId; }
			set { this.mCustId = value; }
		}
		/// <summary>
		/// Second key part. BpInfo.AddBpOthers and AddDpr match detail rows to this record by it,
		/// and BpInfo.SetNumbering overwrites it with 1, 2, 3 in BpsMn order.
		/// </summary>
		[MysqlPrimaryKeyColumn( NotNull = true )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[Data( 2 )]
		public int Co_Ctr {
			get { return mCo_Ctr; }
			set { this.mCo_Ctr = value; }
		}
		[Data( 50 ,NullValue ="")]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn(NotNull=false)]
		public string Co_Name {
			get { return mCo_Name; }
			set { this.mCo_Name = value; }
		}
		[Data( 50 ,NullValue="")]
		[MysqlColumn(NotNull=false)]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public string Othr_Hdg {
			get { return mOthr_Hdg; }
			set { this.mOthr_Hdg = value; }
		}
		/// <summary>
		/// BpInfo.SetNumbering reads this value: 1 stamps Data44 rows with code 0306_44AD, 3 stamps
		/// them with 0306_44AF, and any other value leaves Data44 untouched.
		/// </summary>
		[Data( 1 )]
		[MysqlColumn( NotNull = true )]
		[ComboBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public int Secn44 {
			get { return mSecn44; }
			set { this.mSecn44 = value; }
		}
		/// <summary>
		/// BpInfo.Tds sums this across all records of a client.
		/// </summary>
		[Data(15,Decimals=2,NullValue=0.0)]
		[MysqlColumn(NotNull=false)]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public double TDS {
			get { return mTDS; }
			set { this.mTDS = value; }
		}
		[Data( 1,NullValue =0 )]
		[MysqlColumn( NotNull = false )]
		[ComboBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public int ST_Bsns_Yn {
			get { return mST_Bsns_Yn; }
			set { this.mST_Bsns_Yn = value; }
		}
		[Data(15,Decimals=2,NullValue=0.0)]
		[MysqlColumn(NotNull=false)]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public double Buk_Profit {
			get { return mBuk_Profit; }
			set { this.mBuk_Profit = value; }
		}
		/// <summary>
		/// Filled by AddBpOthers from codes starting 0301; SetNumbering replaces their descriptions
		/// from master parameters but keeps their P_Ctr.
		/// </summary>
		public Anx_BP_Othr[] PlIncluded {
			get { return mPlIncluded; }
			set { this.mPlIncluded = value; }
		}
		public Anx_BP_Othr[] Ics {
			get { return mIcs; }
			set { this.mIcs = value; }
		}
		public Anx_BP_Othr[] Dcs {
			get { return mDcs; }
			set { this.mDcs = value; }
		}
		public Anx_BP_Othr[] AllblDisa {
			get { return mAllblDisa; }
			set { this.mAllblDisa = value; }
		}
		public Anx_BP_Othr[] OthrInfo {
			get { return mOthrInfo; }
			set { this.mOthrInfo = value; }
		}
		public Anx_BP_Othr[] Data44 {
			get { return mData44; }
			set { this.mData44 = value; }
		}
		public Anx_BP_Othr[] Data44AE {
			get { return mData44AE; }
			set { this.mData44AE = value; }
		}
		public Anx_BP_Othr[] Addn44 {
			get { return mAddn44; }
			set { this.mAddn44 = value; }
		}
		public Anx_BP_Othr[] Dedn44 {
			get { return mDedn44; }
			set { this.mDedn44 = value; }
		}
		/// <summary>
		/// Holds every 0331 row; AddnBukP, DednBukP and BukP_Misc hold subsets of those same
		/// objects, chosen by exact code.
		/// </summary>
		public Anx_BP_Othr[] BukP_AddDed {
			get { return mBukP_AddDed; }
			set { this.mBukP_AddDed = value; }
		}
		public Anx_BP_Othr[] AddnBukP {
			get { return mAddnBukP; }
			set { this.mAddnBukP = value; }
		}
		public Anx_BP_Othr[] DednBukP {
			get { return mDednBukP; }
			set { this.mDednBukP = value; }
		}
		public Anx_BP_Othr[] BukP_Misc {
			get { return mBukPMisc; }
			set { this.mBukPMisc = value; }
		}
		/// <summary>
		/// Filled by BpInfo.AddDpr with the depreciation main rows whose Co_Ctr matches this
		/// record.
		/// </summary>
		public Anx_Bp_Dpr_Mn[] DprMn {
			get { return mDprMn; }
			set { this.mDprMn = value; }
		}
		/// <summary>
		/// Backed by mDiOthr and filled from codes starting 0317.
		/// </summary>
		public Anx_BP_Othr[] DmdIncm {
			get { return mDiOthr; }
			set { this.mDiOthr = value; }
		}
		public Anx_BP_Othr[] Gain44 {
			get { return mGain44; }
			set { this.mGain44 = value; }
		}
		public Anx_BP_Othr[] Dedn35 {
			get { return mDedn35; }
			set { this.mDedn35 = value; }
		}
	}
}
