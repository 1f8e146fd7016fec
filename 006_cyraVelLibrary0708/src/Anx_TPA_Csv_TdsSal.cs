/*
 * Adapts CSV import to the Anx_Tax_Pd_Ast record: each wrapper owns one record created with it,
 * and every attributed property reads or writes straight through to that record, so filling the
 * wrapper fills the record. AllData then collects the records from a batch of wrappers.
 */
using abstraction.tattva.csv;
using abstraction.tattva;
using cyraVel.Common0708;

namespace cyraVel.Library0708
{
	public class Anx_TPA_Csv_TdsSal
	{
		/// <summary>
		/// Output has the same length and order as pItems and holds the wrappers' own record
		/// objects, so later edits through a wrapper show in the returned array; a null element
		/// throws.
		/// </summary>
		public static Anx_Tax_Pd_Ast[] AllData( Anx_TPA_Csv_TdsSal[] pItems )
		{
			var items = new Anx_Tax_Pd_Ast[ pItems.Length ];
			for ( int i = 0; i < pItems.Length; i++ )
			{
				items[ i ] = pItems[ i ].Data;
			}
			return items;
		}

		public Anx_Tax_Pd_Ast Data { get { return mData; } }

		/// <summary>
		/// Created once per wrapper and never replaced, so Data always returns the same instance.
		/// </summary>
		Anx_Tax_Pd_Ast mData = new Anx_Tax_Pd_Ast();

		[ CsvAttribute, DataAttribute( 50, NullValue = "") ]
		public string Dedctr_Name
		{
			get { return mData.Dedctr_Name; }
			set { mData.Dedctr_Name = value; }
		}

		[ DataAttribute( 140, NullValue = "" ), CsvAttribute ]
		public string Dedctr_Addrs
		{
			get { return mData.Dedctr_Addrs; }
			set { mData.Dedctr_Addrs = value; }
		}

		[ DataAttribute( 25, NullValue = "" ), CsvAttribute ]
		public string Dedctr_City
		{
			get { return mData.Dedctr_City; }
			set { mData.Dedctr_City = value; }
		}

		/// <summary>
		/// Unlike the text fields, the state is numeric, with a NullValue of 0.
		/// </summary>
		[ CsvAttribute, DataAttribute( 3, NullValue = 0 ) ]
		public int Dedctr_State
		{
			get { return mData.Dedctr_State; }
			set { mData.Dedctr_State = value; }
		}

		[ DataAttribute( 6, NullValue = "" ), CsvAttribute ]
		public string Dedctr_Pin
		{
			get { return mData.Dedctr_Pin; }
			set { mData.Dedctr_Pin = value; }
		}

		[ CsvAttribute, DataAttribute( 10, NullValue = "" ) ]
		public string Tds_Acc_No
		{
			get { return mData.Tds_Acc_No; }
			set { mData.Tds_Acc_No = value; }
		}

		[ CsvAttribute, DataAttribute( 15, NullValue = 0.00d, Decimals = 2 ) ]
		public double Rs_Int
		{
			get { return mData.Rs_Int; }
			set { mData.Rs_Int = value; }
		}

		[ DataAttribute( 15, NullValue = 0.00d, Decimals = 2 ), CsvAttribute ]
		public double Tax_Rate
		{
			get { return mData.Tax_Rate; }
			set { mData.Tax_Rate = value; }
		}

		[ DataAttribute( 15, NullValue = 0.00d, Decimals = 2 ), CsvAttribute ]
		public double Rs_SurC
		{
			get { return mData.Rs_SurC; }
			set { mData.Rs_SurC = value; }
		}

		[ CsvAttribute, DataAttribute( 15, Decimals = 2, NullValue = 0.00d ) ]
		public double Amt_Pd_Rcvd
		{
			get { return mData.Amt_Pd_Rcvd; }
			set { mData.Amt_Pd_Rcvd = value; }
		}

		[ CsvAttribute, DataAttribute( 15, Decimals = 2, NullValue = 0.00d ) ]
		public double Amt_Allwd_Cr
		{
			get { return mData.Amt_Allwd_Cr; }
			set { mData.Amt_Allwd_Cr = value; }
		}
	}
}
