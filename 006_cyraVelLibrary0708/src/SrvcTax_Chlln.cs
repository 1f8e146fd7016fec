/*
 * One service-tax challan row, stored in MySQL and bound to WinForms controls through the
 * attributes on each property. Rows are keyed by Cust_Id with Ctr; STaxChllnInfo.SetCustId_Ctr
 * fills both, along with P_Fix_Cd. Each DateTime has a matching _Str property that converts
 * through UtilsDate and writes back through the DateTime setter, so the text box and the stored
 * column share one field. Tot_Amt is derived on every read and has no backing field.
 */
using System;
using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
	[ Serializable, MysqlTable( typeof( cs0708 ) ) ]
	public class SrvcTax_Chlln
	{
		/// <summary>
		/// Stays -1 until SetCustId_Ctr assigns the customer.
		/// </summary>
		private long mCust_Id = -1L;
		/// <summary>
		/// Starts at 0; SetCustId_Ctr numbers challans from 1 in array order.
		/// </summary>
		private int mCtr;
		private string mP_Fix_Cd = "";
		private string mAcc_Srl = "";
		private string mChln_No = "";
		/// <summary>
		/// Every date starts at UtilsDate.DateBad instead of DateTime's default, and the _Str
		/// properties format whatever value is held.
		/// </summary>
		private DateTime mChln_Dt = UtilsDate.DateBad;
		private DateTime mFrom_Dt = UtilsDate.DateBad;
		private DateTime mTo_Dt = UtilsDate.DateBad;
		private string mChq_No = "";
		private DateTime mChq_Dt = UtilsDate.DateBad;
		/// <summary>
		/// The 0L long literals convert implicitly, so each amount starts at 0.0.
		/// </summary>
		private double mRs_Tax = 0L;
		private double mRs_EduCss = 0L;
		private double mRs_EduCss2 = 0L;
		private double mRs_Int = 0L;
		private double mRs_Pnlty = 0L;
		/// <summary>
		/// Starts at 2, which differs from the NullValue of 0 declared on Pay_Mode.
		/// </summary>
		private int mPay_Mode = 2;
		private string mDrawn_On = "";
		private string mChln_PdSrlNo = "";
		private DateTime mChln_PdSrlDt = UtilsDate.DateBad;
		private string mBnk_BSR_Cd = "";

		[ MysqlReferenceColumn( typeof( Mst_Cly_Off ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 20 ) ]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		/// <summary>
		/// Together with Cust_Id, whose reference column is also marked PrimaryKey, this forms the
		/// key, so two challans of one customer need different Ctr values.
		/// </summary>
		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 2 ), MysqlPrimaryKeyColumn( NotNull = true ) ]
		public int Ctr
		{
			get { return mCtr; }
			set { mCtr = value; }
		}

		/// <summary>
		/// Unlike in Anx_AdvTax_Cal, the parameter code here is a required reference but not part
		/// of the key.
		/// </summary>
		[ MysqlReferenceColumn( typeof( Parameter ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = false, NotNull = true ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 20, NullValue = "" ) ]
		public string P_Fix_Cd
		{
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}

		[ MysqlColumn( NotNull = false ), Data( 12, NullValue = "" ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ) ]
		public string Acc_Srl
		{
			get { return mAcc_Srl; }
			set { mAcc_Srl = value; }
		}

		[ MysqlColumn( NotNull = false ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( -1, NullValue = "" ) ]
		public DateTime Chln_Dt
		{
			get { return mChln_Dt; }
			set { mChln_Dt = value; }
		}

		/// <summary>
		/// Has no field of its own: reading formats Chln_Dt, and writing parses the text and goes
		/// through the Chln_Dt setter. This text view carries no MysqlColumn attribute; only the
		/// DateTime does.
		/// </summary>
		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 10, NullValue = "" ) ]
		public string Chln_Dt_Str
		{
			get { return UtilsDate.DateToString( Chln_Dt ); }
			set { Chln_Dt = UtilsDate.StringToDate( value ); }
		}

		[ Data( -1, NullValue = "" ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), MysqlColumn( NotNull = false ) ]
		public DateTime From_Dt
		{
			get { return mFrom_Dt; }
			set { mFrom_Dt = value; }
		}

		/// <summary>
		/// Same string view as Chln_Dt_Str, over From_Dt.
		/// </summary>
		[ Data( 10, NullValue = "" ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ) ]
		public string From_Dt_Str
		{
			get { return UtilsDate.DateToString( From_Dt ); }
			set { From_Dt = UtilsDate.StringToDate( value ); }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), MysqlColumn( NotNull = false ), Data( -1, NullValue = "" ) ]
		public DateTime To_Dt
		{
			get { return mTo_Dt; }
			set { mTo_Dt = value; }
		}

		/// <summary>
		/// Same string view, over To_Dt.
		/// </summary>
		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 10, NullValue = "" ) ]
		public string To_Dt_Str
		{
			get { return UtilsDate.DateToString( To_Dt ); }
			set { To_Dt = UtilsDate.StringToDate( value ); }
		}

		[ Data( 7, NullValue = "" ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), MysqlColumn( NotNull = false ) ]
		public string Chq_No
		{
			get { return mChq_No; }
			set { mChq_No = value; }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), MysqlColumn( NotNull = false ), Data( -1, NullValue = "" ) ]
		public DateTime Chq_Dt
		{
			get { return mChq_Dt; }
			set { mChq_Dt = value; }
		}

		/// <summary>
		/// Same string view, over Chq_Dt.
		/// </summary>
		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 10, NullValue = "" ) ]
		public string Chq_Dt_Str
		{
			get { return UtilsDate.DateToString( Chq_Dt ); }
			set { Chq_Dt = UtilsDate.StringToDate( value ); }
		}

		[ Data( 15, NullValue = 0.00, Decimals = 2 ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), MysqlColumn( NotNull = false ) ]
		public double Rs_Tax
		{
			get { return mRs_Tax; }
			set { mRs_Tax = value; }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ), MysqlColumn( NotNull = false ) ]
		public double Rs_EduCss
		{
			get { return mRs_EduCss; }
			set { mRs_EduCss = value; }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ), MysqlColumn( NotNull = false ) ]
		public double Rs_EduCss2
		{
			get { return mRs_EduCss2; }
			set { mRs_EduCss2 = value; }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ), MysqlColumn( NotNull = false ) ]
		public double Rs_Int
		{
			get { return mRs_Int; }
			set { mRs_Int = value; }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ), MysqlColumn( NotNull = false ) ]
		public double Rs_Pnlty
		{
			get { return mRs_Pnlty; }
			set { mRs_Pnlty = value; }
		}

		/// <summary>
		/// Bound through a ComboBox rather than a TextBox, with a one-character data width.
		/// </summary>
		[ ComboBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 1, NullValue = 0 ), MysqlColumn( NotNull = false ) ]
		public int Pay_Mode
		{
			get { return mPay_Mode; }
			set { mPay_Mode = value; }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 50, NullValue = "" ), MysqlColumn( NotNull = false ) ]
		public string Drawn_On
		{
			get { return mDrawn_On; }
			set { mDrawn_On = value; }
		}

		[ MysqlColumn( NotNull = false ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 12, NullValue = "" ) ]
		public string Chln_PdSrlNo
		{
			get { return mChln_PdSrlNo; }
			set { mChln_PdSrlNo = value; }
		}

		[ MysqlColumn( NotNull = false ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( -1, NullValue = "" ) ]
		public DateTime Chln_PdSrlDt
		{
			get { return mChln_PdSrlDt; }
			set { mChln_PdSrlDt = value; }
		}

		/// <summary>
		/// Same string view, over Chln_PdSrlDt.
		/// </summary>
		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 10, NullValue = "" ) ]
		public string Chln_PdSrlDt_Str
		{
			get { return UtilsDate.DateToString( Chln_PdSrlDt ); }
			set { Chln_PdSrlDt = UtilsDate.StringToDate( value ); }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 10, NullValue = "" ), MysqlColumn( NotNull = false ) ]
		public string Bnk_BSR_Cd
		{
			get { return mBnk_BSR_Cd; }
			set { mBnk_BSR_Cd = value; }
		}

		/// <summary>
		/// Read-only and recomputed on each access from Rs_Tax, Rs_EduCss, Rs_Int and Rs_Pnlty; for
		/// example, 1000 + 20 + 15 + 0 gives 1035. It has no setter, no backing field and no
		/// MysqlColumn attribute.
		/// </summary>
		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ) ]
		public double Tot_Amt
		{
			get { return Rs_Tax + Rs_EduCss + Rs_Int + Rs_Pnlty; }
		}

		public SrvcTax_Chlln()
		{
		}
	}
}
