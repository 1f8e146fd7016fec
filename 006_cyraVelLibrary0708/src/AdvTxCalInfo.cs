/*
 * Models the advance-tax calculation for one customer: AdvTxCalInfo bundles the calculation rows
 * with final values, Anx_AdvTax_Cal is one row keyed by customer and parameter code, and
 * AtcCollection filters rows by code. SetDefaults stamps the owning customer onto every row.
 * ConstructGridDisplayData lines saved rows up against the master "ATC" parameter list, so the
 * grid gets one row per parameter even when nothing was saved for it.
 */
using System;
using System.Collections.Generic;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using cyraVel.Common0708;
using log4net;

namespace cyraVel.Library0708
{
	[ Serializable ]
	public class AdvTxCalInfo
	{
		/// <summary>
		/// Only AtcMn rows get the id; FnlVals entries are left untouched, and an empty array makes
		/// this a no-op.
		/// </summary>
		public void SetDefaults( long pCustId )
		{
			foreach ( Anx_AdvTax_Cal obj in AtcMn )
			{
				obj.Cust_Id = pCustId;
			}

		}

		public Anx_AdvTax_Cal[] AtcMn = new Anx_AdvTax_Cal[ 0 ];
		public Anx_Fnl_Vals[] FnlVals = new Anx_Fnl_Vals[ 0 ];

		/// <summary>
		/// Looks only at AtcMn, so FnlVals entries alone still give false.
		/// </summary>
		public bool HasData { get { return AtcMn.Length > 0; } }
	}



	[ Serializable, MysqlTable( typeof( cs0708 ) ) ]
	public class Anx_AdvTax_Cal
	{
		/// <summary>
		/// Result follows the order and count of the "ATC" master parameters: parameters A, B, C
		/// with saved items [B] give [new A, saved B, new C]. Saved rows whose code is not among
		/// the parameters are dropped, a duplicate code uses only its first match, and matched rows
		/// are returned as the same object references.
		/// </summary>
		public static Anx_AdvTax_Cal[] ConstructGridDisplayData( Anx_AdvTax_Cal[] pItems, Anx_Fnl_Vals[] pFnlVals )
		{
			List<Anx_AdvTax_Cal> items = new List<Anx_AdvTax_Cal>();
			foreach ( Parameter advTaxParam in MasterParams.Instance[ "ATC" ] )
			{
				Anx_AdvTax_Cal matchedVal = null;


				foreach ( Anx_AdvTax_Cal advTaxVal in pItems )
				{
					if ( advTaxVal.P_Fix_Cd.Equals( advTaxParam.P_Fix_Cd ) )
					{
						matchedVal = advTaxVal;
						break;
					}
				}

				if ( matchedVal == null )
				{
					// The blank row carries only the description and code; Cust_Id stays -1 and
					// all amounts stay 0.
					matchedVal = new Anx_AdvTax_Cal();
					matchedVal.C_Desc = advTaxParam.P_Items;
					matchedVal.P_Fix_Cd = advTaxParam.P_Fix_Cd;
				}
				items.Add( matchedVal );
			}

			return items.ToArray();
		}

		private long mCustId = -1L;
		private string mC_Desc = "";
		private string mP_Fix_Cd = "";

		private double mC_Q1Amt = 0;
		private double mC_Q2Amt = 0;
		private double mC_Q3Amt = 0;
		private double mC_Q4Amt = 0;
		private double mCurrIncm = 0;

		/// <summary>
		/// With P_Fix_Cd also marked PrimaryKey, a row is keyed by the pair of customer and
		/// parameter code.
		/// </summary>
		[ MysqlReferenceColumn( typeof( Mst_Cly_Off ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 20, NullValue = -1L ) ]
		public long Cust_Id
		{
			get { return mCustId; }
			set { mCustId = value; }
		}

		[ MysqlReferenceColumn( typeof( Parameter ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 20, NullValue = "" ) ]
		public string P_Fix_Cd
		{
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}

		[ MysqlColumn( NotNull = false ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 50, NullValue = "" ) ]
		public string C_Desc
		{
			get { return mC_Desc; }
			set { mC_Desc = value; }
		}

		[ TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ) ]
		public double CurrIncm
		{
			get { return mCurrIncm; }
			set { mCurrIncm = value; }
		}

		[ MysqlColumn( NotNull = false ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ) ]
		public double C_Q1Amt
		{
			get { return mC_Q1Amt; }
			set { mC_Q1Amt = value; }
		}

		[ MysqlColumn( NotNull = false ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ) ]
		public double C_Q2Amt
		{
			get { return mC_Q2Amt; }
			set { mC_Q2Amt = value; }
		}

		[ MysqlColumn( NotNull = false ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ) ]
		public double C_Q3Amt
		{
			get { return mC_Q3Amt; }
			set { mC_Q3Amt = value; }
		}

		[ MysqlColumn( NotNull = false ), TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never ), Data( 15, NullValue = 0.00, Decimals = 2 ) ]
		public double C_Q4Amt
		{
			get { return mC_Q4Amt; }
			set { mC_Q4Amt = value; }
		}

		/// <summary>
		/// Tests only the four quarterly amounts with exact comparison and ignores CurrIncm; a row
		/// with C_Q3Amt = 0.01 counts as having a value.
		/// </summary>
		public bool RowHasValue
		{
			get
			{
				return C_Q1Amt != 0.00 || C_Q2Amt != 0.00 || C_Q3Amt != 0.00 || C_Q4Amt != 0.00;
			}
		}
	}

	public class AtcCollection : List<Anx_AdvTax_Cal>
	{
		public AtcCollection()
		{
		}

		public AtcCollection( IEnumerable<Anx_AdvTax_Cal> pItems )
			: base( pItems )
		{
		}

		/// <summary>
		/// Returns a new collection of every row whose P_Fix_Cd equals pFixCd, empty when none
		/// match; a null pFixCd throws NullReferenceException.
		/// </summary>
		public AtcCollection this[ string pFixCd ]
		{
			get
			{
				AtcCollection items = new AtcCollection();
				foreach ( Anx_AdvTax_Cal item in this )
				{
					if ( pFixCd.Equals( item.P_Fix_Cd ) )
					{
						items.Add( item );
					}
				}
				return items;
			}
		}
	}
}
