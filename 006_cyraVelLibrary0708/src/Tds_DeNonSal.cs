/*
 * Holds one row of payment, rate and amount figures for a Cust_Id as a serializable InnoDB table
 * record, with Cust_Id, P_Fix_Cd and Ctr all marked as key columns. Every property only reads and
 * writes its backing field. Nothing here derives the Amt_ values from Amt_Pd_Rcvd and the Pc_
 * rates, so each amount holds whatever was last assigned. The two dates are stored as DateTime
 * columns, while their text boxes sit on string wrappers converted by UtilsDate.
 */
using System;
using System.Windows.Forms;

using log4net;

using abstraction.reporting;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using cyraVel.Common0708;

namespace cyraVel.Library0708 {
	[System.Serializable]
	[MysqlTable( typeof( cs0708 ), DatabaseEngine.InnoDB )]
	public class Tds_DeNonSal {	
		/// <summary>
		/// Key fields start unset: Cust_Id at -1, P_Fix_Cd empty and Ctr at 0.
		/// </summary>
		private long	mCust_Id 			= -1;
		private	string	mP_Fix_Cd			= "";
		private int 	mCtr				= 0;
		private string	mParty_Cd			= "";
		/// <summary>
		/// Both dates start at UtilsDate.DateBad.
		/// </summary>
		private DateTime mPymnt_Date		= UtilsDate.DateBad;
		private DateTime mDedn_Date			= UtilsDate.DateBad;
		private double	mAmt_Pd_Rcvd		= 0.0;
		private string	mBnk_BSR_Cd			= "";
		private string	mChlln_Srl			= "";
		private long	mChlln_Id			= -1;
		/// <summary>
		/// Rates and amounts are separate fields, so changing a rate leaves its amount as it was.
		/// </summary>
		private	double	mPc_Tds				= 0.0;
		private double	mPc_Surchg			= 0.0;
		private double	mPc_Ecess			= 0.0;
		private double	mPc_Ecess2			= 0.0;
		private double	mAmt_Tds			= 0.0;
		private double	mAmt_Surchg			= 0.0;
		private double	mAmt_Ecess			= 0.0;
		private double	mAmt_Ecess2			= 0.0;
		/// <summary>
		/// Integer codes bound to combo boxes; 0 is both their starting value and their declared
		/// NullValue.
		/// </summary>
		private int		mPdBy_BE_O			= 0;
		private int		mLowRt_Reason		= 0;

		public Tds_DeNonSal() {
		}

		/// <summary>
		/// References Mst_Cly_Off with both reference rules set to Cascade, and forms the key
		/// together with P_Fix_Cd and Ctr.
		/// </summary>
		[MysqlReferenceColumn( typeof( Mst_Cly_Off ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true )]
		[Data( 20 )]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public long	Cust_Id {
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		/// <summary>
		/// References Parameter, also Cascade on both rules, and is the second key column.
		/// </summary>
		[MysqlReferenceColumn( typeof( Parameter ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true )]
		[Data( 20 )]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public string P_Fix_Cd {
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}

		/// <summary>
		/// Third key column and the only one declared NotNull explicitly; rows sharing Cust_Id and
		/// P_Fix_Cd are kept apart by Ctr.
		/// </summary>
		[MysqlPrimaryKeyColumn( NotNull=true )]
		[Data( 4 )]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Ctr {
			get { return mCtr; }
			set { mCtr = value; }
		}

		/// <summary>
		/// Required column with no NullValue; its text box names the help file csHelp0708.chm.
		/// </summary>
		[MysqlColumn( NotNull=true )]
		[Data( 10 )]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
		public string Party_Cd {
			get { return mParty_Cd; }
			set { mParty_Cd = value; }
		}

		/// <summary>
		/// This DateTime carries the column and Data attributes but no TextBox, while
		/// Pymnt_Date_Str carries only the TextBox, so the text box is bound to the string form.
		/// </summary>
		[MysqlColumn( NotNull = false )]
		[Data( -1, NullValue="" ) ]
		public DateTime Pymnt_Date {
			get { return mPymnt_Date; }
			set { mPymnt_Date = value; }
		}

		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public string Pymnt_Date_Str {
			// Setting the string parses it with UtilsDate.StringToDate and overwrites Pymnt_Date.
			get { return UtilsDate.DateToString( Pymnt_Date ); }
			set { Pymnt_Date = UtilsDate.StringToDate( value ); }
		}

		/// <summary>
		/// Same split as Pymnt_Date: the column is here and the text box is on Dedn_Date_Str.
		/// </summary>
		[MysqlColumn( NotNull = false )]
		[Data( -1, NullValue="" ) ]
		public DateTime Dedn_Date {
			get { return mDedn_Date; }
			set { mDedn_Date = value; }
		}
		
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public string Dedn_Date_Str {
			get { return UtilsDate.DateToString( Dedn_Date ); }
			set { Dedn_Date = UtilsDate.StringToDate( value ); }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Amt_Pd_Rcvd {
			get { return mAmt_Pd_Rcvd; }
			set { mAmt_Pd_Rcvd = value; }
		}

		/// <summary>
		/// Rates are declared with width 8 and three decimals, so a value such as 10.125 keeps its
		/// last digit, while the amount columns keep two.
		/// </summary>
		[MysqlColumn( NotNull = false )]
		[Data( 8, Decimals=3, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Pc_Tds {
			get { return mPc_Tds; }
			set { mPc_Tds = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 8, Decimals=3, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Pc_Surchg {
			get { return mPc_Surchg; }
			set { mPc_Surchg = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 8, Decimals=3, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Pc_Ecess {
			get { return mPc_Ecess; }
			set { mPc_Ecess = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 8, Decimals=3, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Pc_Ecess2 {
			get { return mPc_Ecess2; }
			set { mPc_Ecess2 = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Amt_Tds {
			get { return mAmt_Tds; }
			set { mAmt_Tds = value; }
		}
		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Amt_Surchg {
			get { return mAmt_Surchg; }
			set { mAmt_Surchg = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Amt_Ecess {
			get { return mAmt_Ecess; }
			set { mAmt_Ecess = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 15, Decimals=2, NullValue=0.0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public double Amt_Ecess2 {
			get { return mAmt_Ecess2; }
			set { mAmt_Ecess2 = value; }
		}

		/// <summary>
		/// Width-1 code shown in a combo box rather than a text box.
		/// </summary>
		[MysqlColumn( NotNull = false )]
		[Data( 1, NullValue=0 ) ]
		[ComboBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int PdBy_BE_O {
			get { return mPdBy_BE_O; }
			set { mPdBy_BE_O = value; }
		}
		[MysqlColumn( NotNull = false )]
		[Data( 1, NullValue=0 ) ]
		[ComboBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int LowRt_Reason {
			get { return mLowRt_Reason; }
			set { mLowRt_Reason = value; }
		}
	}
}
