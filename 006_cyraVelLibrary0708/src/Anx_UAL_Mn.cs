/*
 * Represents one assessment year of amounts for a Cust_Id, stored as an InnoDB MySQL table whose
 * key columns are Cust_Id and Ass_Yr, with static helpers that shape arrays of these rows.
 * GetRowsForCustId keeps one customer's rows out of a larger array. ConstructGridDisplayData lays
 * rows over a fixed window of sLossYearsCount years ending just before Constants.SYr and fills
 * gaps with blank rows; it matches only on Ass_Yr, so rows from several customers would collide.
 * Derived properties such as Cg_L, Tot_Amt and YearHasLosses recompute from the stored fields on
 * every read and carry no Mysql column attributes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using log4net;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using cyraVel.Common0708;

namespace cyraVel.Library0708 {
	[Serializable]
	[MysqlTable( typeof( cs0708 ), DatabaseEngine.InnoDB )]
	public class Anx_UAL_Mn : iCustId {
		/// <summary>
		/// Size of the year window in ConstructGridDisplayData, and so the number of rows it
		/// returns.
		/// </summary>
		private const int sLossYearsCount 	= 8;

		#region Population related functions & variables
		/// <summary>
		/// Returns exactly sLossYearsCount rows, one per year from SYr - 8 up to SYr - 1 in
		/// ascending order; if SYr were 2008 the years would run 2000 to 2007. For each year the
		/// first input row with that Ass_Yr is reused as the same instance, so edits reach the
		/// caller's object. Input rows outside the window are dropped, later duplicates of a year
		/// are ignored, and a null array throws.
		/// </summary>
		public static Anx_UAL_Mn[] ConstructGridDisplayData( Anx_UAL_Mn[] pItems ) {
			List<Anx_UAL_Mn> lItems 	= new List<Anx_UAL_Mn>();
			int lFrmYr					= Common0708.Constants.SYr - sLossYearsCount;

			for( int lYr=lFrmYr; lYr < Common0708.Constants.SYr; lYr++ ) {
				Anx_UAL_Mn lTds			= null;
				foreach( Anx_UAL_Mn lChkTds in pItems ) {
					if( lChkTds.Ass_Yr == lYr ) {
						lTds			= lChkTds;
						break;
					}
				}

				// Filler keeps the row count fixed; its amounts are 0, its dates DateBad, and its
				// Cust_Id stays -1 until something sets it, such as UalInfo.SetCustId_AssYr.
				if( lTds == null ) {
					lTds				= new Anx_UAL_Mn();
					lTds.Ass_Yr			= lYr;
				}
				lItems.Add( lTds );
			}

			return lItems.ToArray();
		}

		/// <summary>
		/// Linear filter that keeps input order and returns the same instances; with no match the
		/// result is an empty array.
		/// </summary>
		public static Anx_UAL_Mn[] GetRowsForCustId( Anx_UAL_Mn[] pItems, long pCustId ) {
			List<Anx_UAL_Mn> lItems 	= new List<Anx_UAL_Mn>();
			foreach( Anx_UAL_Mn lItm in pItems ) {
				if( lItm.Cust_Id == pCustId ) {
					lItems.Add( lItm );
				}
			}

			return lItems.ToArray();
		}

		#endregion Population related functions & variables

		/// <summary>
		/// -1 matches the NullValue declared on Cust_Id.
		/// </summary>
		private	long 		mCust_Id			= -1;
		private int 		mAss_Yr				= 0;
		private double 		mHp_L 				= 0.0;
		private double 		mSpec_L 			= 0.0;
		private double 		mBusns_L 			= 0.0;
		private double 		mDprctn_L 			= 0.0;
		private double 		mS_Term_L 			= 0.0;
		private double 		mL_Term_L 			= 0.0;
		private double 		mIfos_L 			= 0.0;
		private double 		mMat_Cr 			= 0.0;
		private double 		mAlwc_35_4_L 		= 0.0;
		private double 		mR_Horse_L 			= 0.0;
		/// <summary>
		/// Both dates start at UtilsDate.DateBad; the _Str properties pass them through UtilsDate.
		/// </summary>
		private DateTime	mRtrn_Filed_Dt 		= UtilsDate.DateBad;
		private DateTime	mRtrn_Due_Dt 		= UtilsDate.DateBad;

		public Anx_UAL_Mn() {
		}
		
		[MysqlReferenceColumn( typeof( Mst_Cly_Off ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true )]
		[Data( 20, NullValue=-1L )]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public long Cust_Id {
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		/// <summary>
		/// Second primary-key column alongside Cust_Id; its default 0 falls in no window
		/// ConstructGridDisplayData builds from a four-digit SYr.
		/// </summary>
		[MysqlPrimaryKeyColumn]
		[Data( 4 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Ass_Yr {
			get { return mAss_Yr; }
			set { mAss_Yr = value; }
		}
		/// <summary>
		/// Full span label: Ass_Yr 2007 gives "2007-2008".
		/// </summary>
		public string Ass_Yr2 {
			get { return mAss_Yr + "-" + (mAss_Yr + 1).ToString(); }
		}
		/// <summary>
		/// Short label: Ass_Yr 2007 gives "2007-08" by taking characters 2 and 3 of "2008"; Ass_Yr
		/// + 1 needs at least four digits or Substring throws, which includes the default Ass_Yr of
		/// 0.
		/// </summary>
		[Data( 7 ) ]
		public string Ass_Yr3 {
			get { return Ass_Yr + "-" + (mAss_Yr + 1).ToString().Substring(2,2); }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Hp_L {
			get { return mHp_L; }
			set { mHp_L = value; }
		}
		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Spec_L {
			get { return mSpec_L; }
			set { mSpec_L = value; }
		}
		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Busns_L {
			get { return mBusns_L; }
			set { mBusns_L = value; }
		}
		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Dprctn_L {
			get { return mDprctn_L; }
			set { mDprctn_L = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double S_Term_L {
			get { return mS_Term_L; }
			set { mS_Term_L = value; }
		}
		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double L_Term_L {
			get { return mL_Term_L; }
			set { mL_Term_L = value; }
		}

		/// <summary>
		/// Sum of the two stored components with no backing field of its own.
		/// </summary>
		public double Cg_L {
			get { return S_Term_L + L_Term_L; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Ifos_L {
			get { return mIfos_L; }
			set { mIfos_L = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Mat_Cr {
			get { return mMat_Cr; }
			set { mMat_Cr = value; }
		}
		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Alwc_35_4_L {
			get { return mAlwc_35_4_L; }
			set { mAlwc_35_4_L = value; }
		}
		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double R_Horse_L {
			get { return mR_Horse_L; }
			set { mR_Horse_L = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( -1, NullValue="" ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public DateTime Rtrn_Filed_Dt {
			get { return mRtrn_Filed_Dt; }
			set { mRtrn_Filed_Dt = value; }
		}

		[Data( 10, NullValue="" ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public string Rtrn_Filed_Dt_Str {
			// Getter and setter both go through UtilsDate, so setting this string replaces the
			// field behind Rtrn_Filed_Dt.
			get { return UtilsDate.DateToString( Rtrn_Filed_Dt ); }
			set { Rtrn_Filed_Dt = UtilsDate.StringToDate( value ); }
		}

		[MysqlColumn( NotNull = false )]
		[Data( -1, NullValue="" ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public DateTime Rtrn_Due_Dt {
			get { return mRtrn_Due_Dt; }
			set { mRtrn_Due_Dt = value; }
		}

		[Data( 10, NullValue="" ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public string Rtrn_Due_Dt_Str {
			// Same round trip as Rtrn_Filed_Dt_Str, writing through to Rtrn_Due_Dt.
			get { return UtilsDate.DateToString( Rtrn_Due_Dt ); }
			set { Rtrn_Due_Dt = UtilsDate.StringToDate( value ); }
		}

		public double Tot_Amt {
			get {
				// Adds all ten stored amounts with no year condition, so Mat_Cr counts here even
				// where YearHasLosses ignores it; Ass_Yr 2005 with only Mat_Cr = 500 gives Tot_Amt
				// 500 while YearHasLosses is false.
				return	Hp_L + Spec_L + Busns_L + Dprctn_L + S_Term_L + L_Term_L + Ifos_L + Mat_Cr + Alwc_35_4_L + R_Horse_L;
			}
		}

		/// <summary>
		/// Returns whether there are losses booked in the year
		/// </summary>
		public bool YearHasLosses {
			get {
				// Only strictly positive amounts count, so a row holding only zero or negative
				// values reports false; Mat_Cr counts only when Ass_Yr is 2006 or later.
				if( Hp_L > 0 || Spec_L > 0 || Busns_L > 0 || Dprctn_L > 0 || S_Term_L > 0 || L_Term_L > 0 || Ifos_L > 0 || ( Mat_Cr > 0 && Ass_Yr >= 2006 ) || Alwc_35_4_L > 0 || R_Horse_L > 0 ) {
					return true;
				} else {
					return false;
				}
			}
		}
	}
}
