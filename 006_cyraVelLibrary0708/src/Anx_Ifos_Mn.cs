/*
 * Defines a record stored in a MySQL table and shown in grids and bound text boxes, plus two
 * filtered, sortable lists of such records and a CSV-facing wrapper. Attributes on each property
 * set the stored column size, whether it is part of the key, how a text or combo box binds to it,
 * and which grid layout ("dt2", "dt3", "dt4", "dtNsc") shows it under what header. Several
 * properties have no field of their own and read and write another property's field, so one stored
 * value can appear under different names in different layouts. The wrapper's setters write
 * straight into a record it owns, and AllData hands those records on to code that works with the
 * record type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using cyraVel.Common0708;

namespace cyraVel.Library0708
{
  /// <summary>
  /// One row per customer, fix code and counter: Cust_Id, P_Fix_Cd and Os_Ctr are all marked as
  /// primary key, so the key is the combination of the three. Cust_Id and P_Fix_Cd also reference
  /// rows of Mst_Cly_Off and Parameter with Restrict rules for both referential actions. P_Amount
  /// and P_Ctr carry the iParameterObject members by forwarding to Os_Amt and Os_Ctr.
  /// </summary>
  [Serializable]
  [MysqlTable( typeof( cs0708 ), DatabaseEngine.MyISAM )]
  public class Anx_Ifos_Mn : iParameterObject, iCustId
	{
		#region Variables

		private int mOs_Ctr;
		private double mOs_Amt;
		private double mOs_Qty;
		private double mOs_Tds;
        private int mDedctr_State;

		/// <summary>
		/// Starts at -1 until a customer id is assigned. The string fields start empty rather than
		/// null, so the fix-code filters and CompareDescription can work on a freshly built record.
		/// </summary>
		private long mCust_Id = -1;
        private string mP_Fix_Cd = "";
		private string mP_Sections = "";
		private string mOs_Desc = "";
		private string mDedctr_Name = "";
		private string mDedctr_Addrs = "";
		private string mDedctr_City = "";
		private string mTds_Circle = "";
		private string mTds_Acc_No = "";
		private string mTcs_Acc_No = "";
		private string mPymnt_Nature = "";
		private string mTds_Sectn = "";
		private string mArea_Cd = "";
        private string mAO_Type = "";
		private string mTds_Range = "";
		private string mTds_Ao_No = "";
		private string mDedctr_Pin = "";

		/// <summary>
		/// Both dates start at UtilsDate.DateBad instead of the DateTime default. The string
		/// properties below format and parse them through the same UtilsDate helpers.
		/// </summary>
		private DateTime mOs_Date = UtilsDate.DateBad;
		private DateTime mPymnt_Date = UtilsDate.DateBad;

		private double mAmt_Pd_Rcvd;
		private double mTax_Rate;

		private double mSurc_Amt;
		private double mECss_Amt;
		private double mAmt_Allwd_Cr;

		#endregion

		#region Constructor

		public Anx_Ifos_Mn()
		{
		}

		#endregion

		#region Properties

		#region Keys

		/// <summary>
		/// DataSourceUpdateMode.Never means a bound text box does not push its edits back into the
		/// property on its own. The same mode is used on every bound property of this record.
		/// </summary>
		[Data( 20 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlReferenceColumn( typeof( Mst_Cly_Off ), ReferenceRule.Restrict, ReferenceRule.Restrict, PrimaryKey = true )]
		public long Cust_Id
		{
			get{ return this.mCust_Id; }
			set{ this.mCust_Id = value; }
		}

		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlReferenceColumn( typeof( Parameter ), ReferenceRule.Restrict, ReferenceRule.Restrict, PrimaryKey = true )]
		[Data( 20 )]
		public string P_Fix_Cd
		{
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}

		/// <summary>
		/// Third part of the key. A new row for the same customer and fix code needs a counter that
		/// differs from the existing ones. SortByCounter in both lists orders by this value.
		/// </summary>
		[Data( 4 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlPrimaryKeyColumn( NotNull = true )]
		public int Os_Ctr
		{
			get { return mOs_Ctr; }
			set { mOs_Ctr = value; }
		}

		[Data( 10, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string P_Sections
		{
			get { return mP_Sections; }
			set { mP_Sections = value; }
		}

		#endregion

		#region Others

		/// <summary>
		/// The same description value is shown in all four layouts. In "dtNsc" it appears under the
		/// header "Certificate #".
		/// </summary>
		[Data( 50, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
        [NpcCol( "dt2", Header = "D e s c r i p t i o n", Width = 370, ShowParticList = true )]
        [NpcCol( "dt3", Header = "D e s c r i p t i o n", Width = 260, ShowParticList = true )]   
        [NpcCol( "dt4", Header = "D e s c r i p t i o n", Width = 290, ShowParticList = true )]
        [NpcCol( "dtNsc", Header = "Certificate #", Width = 155 )]
		[MysqlColumn( NotNull = false )]
		public string Os_Desc
		{
			get { return mOs_Desc; }
			set { mOs_Desc = value; }
		}

		[Data( 15, NullValue = 0.00D, Decimals = 2 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
        [NpcCol( "dt2", Header = "A m o u n t", Width = 110, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcCol( "dt3", Header = "A m o u n t", Width = 105, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcCol( "dt4", Header = "A m o u n t", Width = 110, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
		[MysqlColumn( NotNull = false )]
		public double Os_Amt
		{
			get { return mOs_Amt; }
			set { mOs_Amt = value; }
		}

        /// <summary>
        /// Has no field and no storage attribute. It exists only so the "dtNsc" grid can show
        /// Os_Qty under an "Amount" header with no decimals. Reading or writing it reads or writes
        /// Os_Qty.
        /// </summary>
        [NpcCol( "dtNsc", Header = "A m o u n t", Width = 100, Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight )]
        public double Os_Nsc_Amt
        {
            get { return Os_Qty; }
            set { this.Os_Qty = value; }
        }

        [NpcCol( "dt4", Header = "Quantity", Width = 70, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
        [Data( 15, NullValue = 0.00D, Decimals = 2 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
        [MysqlColumn( NotNull = false )]
		public double Os_Qty
		{
			get { return mOs_Qty; }
			set { mOs_Qty = value; }
		}

        /// <summary>
        /// The getter goes through Os_Date while the setter writes the field directly, so both
        /// sides end up at the same stored date. A text the parser rejects gives whatever
        /// UtilsDate.StringToDate returns for it.
        /// </summary>
        [NpcCol( "dtNsc", Header = "Purchase-Date", Width = 110, Format = "dd/MM/yyyy" )]
        public string Os_Date_Str
        {
            get { return UtilsDate.DateToString( this.Os_Date ); }
            set { this.mOs_Date = UtilsDate.StringToDate( value ); }
        }
        /// <summary>
        /// In the "dtNsc" layout Os_Amt is shown as "Interest", while the "Amount" column there is
        /// Os_Qty. TotNscIntAccrd sums this same Os_Amt.
        /// </summary>
        [NpcCol( "dtNsc", Header = "Interest", Width = 80, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )] 
        public double Os_Nsc_Int
        {
            get { return this.Os_Amt; }
            set { this.Os_Amt = value; }
        }

        [Data( 15, NullValue = 0.00D, Decimals = 2 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
        [NpcCol( "dt4", Header = "T.D.S.", Width = 80, Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcCol( "dt3", Header = "T.D.S.", Width = 80, Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight )]
        [MysqlColumn( NotNull = false )]
		public double Os_Tds
		{
			get { return mOs_Tds; }
			set { mOs_Tds = value; }
		}

		/// <summary>
		/// Data size -1, with the stored date shown to users through Os_Date_Str rather than
		/// directly.
		/// </summary>
		[Data( -1, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public DateTime Os_Date
		{
			get { return mOs_Date; }
			set { mOs_Date = value; }
		}

		[Data( 50, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		[NpcCol( "dt3", Header = "Deductor's Name", Width = 155 )]
        [NpcCol( "dt4", Header = "Deductor's Name", Width = 155 )]
		public string Dedctr_Name
		{
			get { return mDedctr_Name; }
			set { mDedctr_Name = value; }
		}

		[Data( 140, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		[NpcCol( "dt3", Header = "Deductor's Address", Width = 155 )]
        [NpcCol( "dt4", Header = "Deductor's Address", Width = 155 )]
		public string Dedctr_Addrs
		{
			get { return mDedctr_Addrs; }
			set { mDedctr_Addrs = value; }
		}

		[Data( 25, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
        [NpcCol( "dt3", Header = "City", Width = 100 )]
        [NpcCol( "dt4", Header = "City", Width = 100 )]
		public string Dedctr_City
		{
			get { return mDedctr_City; }
			set { mDedctr_City = value; }
		}

        /// <summary>
        /// Stored as a number and bound to a combo box. A stored null is read as 0.
        /// </summary>
        [Data( 3, NullValue = 0 ), ComboBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
        [MysqlColumn( NotNull = false )]
        [NpcCol( "dt3", Header = "State", Width = 100 )]
        [NpcCol( "dt4", Header = "State", Width = 100 )]
        public int Dedctr_State
        {
            get { return mDedctr_State; }
            set { mDedctr_State = value; }
        }

		[Data( 6, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
        [NpcCol( "dt3", Header = "Pin", Width = 100 )]
        [NpcCol( "dt4", Header = "Pin", Width = 100 )]
		public string Dedctr_Pin
		{
			get { return mDedctr_Pin; }
			set { mDedctr_Pin = value; }
		}

		[Data( 15, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string Tds_Circle
		{
			get { return mTds_Circle; }
			set { mTds_Circle = value; }
		}

		[Data( 15, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		[NpcCol( "dt3", Header = "Tds A/c #", Width = 110 )]
        [NpcCol( "dt4", Header = "Tds A/c #", Width = 110 )]
		public string Tds_Acc_No
		{
			get { return mTds_Acc_No; }
			set { mTds_Acc_No = value; }
		}

		[Data( 15, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string Tcs_Acc_No
		{
			get { return mTcs_Acc_No; }
			set { mTcs_Acc_No = value; }
		}

		[Data( 50, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string Pymnt_Nature
		{
			get { return mPymnt_Nature; }
			set { mPymnt_Nature = value; }
		}

		[Data( 15, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string Tds_Sectn
		{
			get { return mTds_Sectn; }
			set { mTds_Sectn = value; }
		}

		[Data( -1, NullValue = "" )]
		[MysqlColumn( NotNull = false )]
		public DateTime Pymnt_Date
		{
			get { return mPymnt_Date; }
			set { mPymnt_Date = value; }
		}

		/// <summary>
		/// Has no storage attribute. It is the text form of Pymnt_Date used by the "dt3" and "dt4"
		/// grids, and setting it replaces the stored payment date.
		/// </summary>
		[NpcCol( "dt3", Header = "Date of Pymnt/Cr", Width = 100 )]
        [NpcCol( "dt4", Header = "Date of Pymnt/Cr", Width = 100 )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
        public string Pymnt_Date_Str
        {
            get { return UtilsDate.DateToString( this.Pymnt_Date ) ; }
            set { this.mPymnt_Date = UtilsDate.StringToDate( value ); }
        }

		[Data( 15, NullValue = 0.0D, Decimals = 2 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public double Amt_Pd_Rcvd
		{
			get { return mAmt_Pd_Rcvd; }
			set { mAmt_Pd_Rcvd = value; }
		}

		[Data( 15, NullValue = 0.00D, Decimals = 2 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public double Tax_Rate
		{
			get { return mTax_Rate; }
			set { mTax_Rate = value; }
		}

		[Data( 15, NullValue = 0.00D, Decimals = 2 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
        [NpcCol( "dt3", Header = "Surcharge", Width = 90, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcCol( "dt4", Header = "Surcharge", Width = 90, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
		public double Surc_Amt
		{
			get { return mSurc_Amt; }
			set { mSurc_Amt = value; }
		}

		[Data( 15, NullValue = 0.00D, Decimals = 2 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
        [NpcCol( "dt3", Header = "E.Cess", Width = 90, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcCol( "dt4", Header = "E.Cess", Width = 90, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
		public double ECss_Amt
		{
			get { return mECss_Amt; }
			set { mECss_Amt = value; }
		}

		[Data( 15, NullValue = 0.00D, Decimals = 2 ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
        [NpcCol( "dt3", Header = "Cr.Allowed", Width = 100, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
        [NpcCol( "dt4", Header = "Cr.Allowed", Width = 100, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight )]
		public double Amt_Allwd_Cr
		{
			get { return mAmt_Allwd_Cr; }
			set { mAmt_Allwd_Cr = value; }
		}

		/// <summary>
		/// Read-only and not stored. It adds tax, surcharge and cess; for example, 1000 + 100 + 30
		/// gives 1130. IfosCollection.TotalTds sums this value, not Os_Tds alone.
		/// </summary>
		public double Tot_TdsTcs
		{
			get { return this.Os_Tds + this.Surc_Amt + this.ECss_Amt; }
		}

        [Data( 3, NullValue = ""), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string Area_Cd
		{
			get { return this.mArea_Cd; }
			set { this.mArea_Cd = value; }
		}
        
		[Data( 2, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string AO_Type
		{
            get { return mAO_Type; }
			set { mAO_Type = value; }
		}

		[Data( 3, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string Tds_Range
		{
			get { return mTds_Range; }
			set { mTds_Range = value; }
		}

		[Data( 2, NullValue = "" ), TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		[MysqlColumn( NotNull = false )]
		public string Tds_Ao_No
		{
			get { return mTds_Ao_No; }
			set { mTds_Ao_No = value; }
		}

		#endregion

		#region abstraction.tattva.iParameterObject

		/// <summary>
		/// Reading or writing P_Amount or P_Ctr reads or writes Os_Amt or Os_Ctr, so changing
		/// either one changes the stored column and, for P_Ctr, the key.
		/// </summary>
		public double P_Amount
		{
			get { return this.Os_Amt; }
			set { this.Os_Amt = value; }
		}

		public int P_Ctr
		{
			get { return this.Os_Ctr; }
			set { this.Os_Ctr = value; }
		}

		#endregion

		#endregion
	}

	/// <summary>
	/// A List of records with filtering by fix code, two sort orders and running totals. It is a
	/// separate type from IfosDednColl even though both hold the same record type.
	/// </summary>
	public class IfosCollection : System.Collections.Generic.List<Anx_Ifos_Mn>
	{
		#region Constructors

		public IfosCollection()
		{
		}

		public IfosCollection( IEnumerable<Anx_Ifos_Mn> pItems )
			: base( pItems )
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Builds a new collection on every access, holding the same record objects, not copies, in
		/// their current order. If nothing matches, it returns an empty collection. pFixCd must not
		/// be null, because Equals is called on it. The match is ordinal and case-sensitive, so
		/// "A1" does not select "a1".
		/// </summary>
		public IfosCollection this[string pFixCd]
		{
			get
			{
				IfosCollection lSelected = new IfosCollection();

				foreach ( Anx_Ifos_Mn lNature in this )
				{
                    if (pFixCd.Equals(lNature.P_Fix_Cd))
                    {
                        lSelected.Add(lNature);
                    }
				}

				return lSelected;
			}
		}

		#endregion

		#region Sorting Route

		/// <summary>
		/// List.Sort is not stable, so records with equal counters may change their relative order.
		/// </summary>
		public void SortByCounter()
		{
            this.Sort(CompareCounter);
		}

		private int CompareCounter( Anx_Ifos_Mn lFirst, Anx_Ifos_Mn lSecond )
		{
			// Ascending by counter. For counters 3 and 7 this returns -4, so the record with 3
			// comes first.
			return lFirst.Os_Ctr - lSecond.Os_Ctr;
		}

		public void SortByDescription()
		{
			this.Sort( CompareDescription );
		}

		private int CompareDescription( Anx_Ifos_Mn lFirst, Anx_Ifos_Mn lSecond )
		{
			// String.CompareTo compares using the current culture, so the order of descriptions
			// can depend on the culture the program runs under.
			return lFirst.Os_Desc.CompareTo( lSecond.Os_Desc );
		}

		#endregion

		#region Total

		/// <summary>
		/// Sums Os_Amt over every record; an empty collection gives 0.0.
		/// </summary>
		public double TotalAmount
		{
			get
			{
				double lTotal = 0.0D;
				foreach ( Anx_Ifos_Mn lNature in this )
				{
					lTotal = lTotal + lNature.Os_Amt;
				}

				return lTotal;
			}
		}

		/// <summary>
		/// Each record adds its tax, surcharge and cess through Tot_TdsTcs.
		/// </summary>
		public double TotalTds
		{
			get
			{
				double lTotal = 0.0D;
				foreach ( Anx_Ifos_Mn lNature in this )
				{
					lTotal = lTotal + lNature.Tot_TdsTcs;
				}

				return lTotal;
			}
		}

        /// <summary>
        /// Sums Os_Amt, shown as "Interest" in the "dtNsc" layout, for records dated strictly after
        /// 31 March of Constants.SYr minus 6. If SYr were N, a record at midnight on 31 March of
        /// N-6 is left out and one on 1 April of N-6 is counted. A record whose Os_Date is still at
        /// its starting value counts only if that value falls after the cutoff.
        /// </summary>
        public double TotNscIntAccrd
        {
            get
            {
                DateTime lDate = new DateTime( Common0708.Constants.SYr - 6, 3, 31 );
                double lTotal = 0.0D;
                
                foreach (Anx_Ifos_Mn lNature in this)
                {
                    if (lNature.Os_Date > lDate)
                    {
                        lTotal += lNature.Os_Amt;
                    }
                }
                return lTotal;
            }
        }
		#endregion
	}

	/// <summary>
	/// Holds the same record type as IfosCollection and has the same filter and sorts. It offers
	/// only the amount total, without TotalTds or TotNscIntAccrd.
	/// </summary>
	public class IfosDednColl : System.Collections.Generic.List<Anx_Ifos_Mn>
	{
		#region Constructors

		public IfosDednColl()
		{
		}

		public IfosDednColl( IEnumerable<Anx_Ifos_Mn> pItems )
			: base( pItems )
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// As in IfosCollection, this returns a new list of the shared records. An empty list means
		/// no match, and pFixCd must not be null.
		/// </summary>
		public IfosDednColl this[string pFixCd]
		{
			get
			{
				IfosDednColl lSelected = new IfosDednColl();
				foreach ( Anx_Ifos_Mn lNature in this )
				{
					if ( pFixCd.Equals( lNature.P_Fix_Cd ) )
					{
						lSelected.Add( lNature );
					}
				}

				return lSelected;
			}
		}

		#endregion

		#region Sorting Route

		public void SortByCounter()
		{
			this.Sort( CompareCounter );
		}

		private int CompareCounter( Anx_Ifos_Mn lFirst, Anx_Ifos_Mn lSecond )
		{
			// Ascending by counter; records with equal counters may be reordered because the sort
			// is not stable.
			return lFirst.Os_Ctr - lSecond.Os_Ctr;
		}

		public void SortByDescription()
		{
			this.Sort( CompareDescription );
		}

		private int CompareDescription( Anx_Ifos_Mn lFirst, Anx_Ifos_Mn lSecond )
		{
			return lFirst.Os_Desc.CompareTo( lSecond.Os_Desc );
		}

		#endregion

		#region Total

		/// <summary>
		/// Sums Os_Amt only; surcharge, cess and tax are not included.
		/// </summary>
		public double TotalAmount
		{
			get
			{
				double lTotal = 0.0D;
				foreach ( Anx_Ifos_Mn lNature in this )
				{
					lTotal = lTotal + lNature.Os_Amt;
				}

				return lTotal;
			}
		}

		#endregion
	}

    /// <summary>
    /// Each wrapper owns one record, created with it, and Data has no setter, so every CSV property
    /// reads and writes that same record. Only the properties marked Csv are exposed. Key fields,
    /// Os_Date, tax rate and the tax office fields keep their starting values (customer -1, empty
    /// fix code, counter 0) until a caller sets them through Data.
    /// </summary>
    public class Anx_IM_Csv_Tds
    {
        private Anx_Ifos_Mn mData = new Anx_Ifos_Mn();

        #region Static Methods

        /// <summary>
        /// Returns the wrapped records themselves, in the same order as pItems. Later changes made
        /// through a wrapper show up in the returned array. An empty input gives an empty array. A
        /// null array or a null element makes the call throw.
        /// </summary>
        public static Anx_Ifos_Mn[] AllData( Anx_IM_Csv_Tds[] pItems )
        {
            Anx_Ifos_Mn[] lAllData = new Anx_Ifos_Mn[ pItems.Length ];
            for ( int i = 0; i < pItems.Length; i++ )
            {
                lAllData[ i ] = pItems[ i ].Data;
            }

            return lAllData;
        }

        #endregion

        #region Properties

        #region Misc

        public Anx_Ifos_Mn Data
        {
            get { return this.mData; }
        }

        #endregion

        #region Miscellaneous

        /// <summary>
        /// Passes the CSV text straight into the record's description.
        /// </summary>
        [Data( 50, NullValue = "" ), Csv]
        public string Os_Desc
        {
            get { return this.mData.Os_Desc; }
            set { this.mData.Os_Desc = value; }
        }

        [Data( 15, NullValue = 0.0D, Decimals = 2 ), Csv]
        public double Os_Amt
        {
            get { return this.mData.Os_Amt; }
            set { this.mData.Os_Amt = value; }
        }

        [Data( 15, NullValue = 0.0D, Decimals = 2 ), Csv]
        public double Os_Qty
        {
            get { return this.mData.Os_Qty; }
            set { this.mData.Os_Qty = value; }
        }

        /// <summary>
        /// Writes into the record's Os_Tds. Tot_TdsTcs and TotalTds then include it, along with
        /// surcharge and cess.
        /// </summary>
        [Data( 15, NullValue = 0.0D ), Csv]
        public double Os_Tds
        {
            get { return this.mData.Os_Tds; }
            set { this.mData.Os_Tds = value; }
        }

        [Data( 50, NullValue = "" ), Csv]
        public string Dedctr_Name
        {
            get { return this.mData.Dedctr_Name; }
            set { this.mData.Dedctr_Name = value; }
        }

        [Data( 140, NullValue = "" ), Csv]
        public string Dedctr_Addrs
        {
            get { return this.mData.Dedctr_Addrs; }
            set { this.mData.Dedctr_Addrs = value; }
        }

        [Data( 25, NullValue = "" ), Csv]
        public string Dedctr_City
        {
            get { return this.mData.Dedctr_City; }
            set { this.mData.Dedctr_City = value; }
        }

        /// <summary>
        /// CSV holds the state as a number that goes straight into the record's combo-bound field,
        /// where a missing value is read as 0.
        /// </summary>
        [Data( 3, NullValue = 0 ), Csv]
        public int Dedctr_State
        {
            get { return this.mData.Dedctr_State; }
            set { this.mData.Dedctr_State = value; }
        }

        [Data( 6, NullValue = "" ), Csv]
        public string Dedctr_Pin
        {
            get { return this.mData.Dedctr_Pin; }
            set { this.mData.Dedctr_Pin = value; }
        }

        [Data( 10, NullValue = "" ), Csv]
        public string Tds_Acc_No
        {
            get { return this.mData.Tds_Acc_No; }
            set { this.mData.Tds_Acc_No = value; }
        }

        /// <summary>
        /// Has no Data attribute, only Csv. The CSV text is parsed by UtilsDate.StringToDate into
        /// the record's Pymnt_Date, and written back out in the format UtilsDate.DateToString
        /// produces.
        /// </summary>
        [Csv]
        public string Pymnt_Date_Str
        {
            get { return UtilsDate.DateToString( this.mData.Pymnt_Date ); }
            set { this.mData.Pymnt_Date = UtilsDate.StringToDate( value ); }
        }

        /// <summary>
        /// Surcharge and cess read from CSV feed straight into Tot_TdsTcs on the wrapped record.
        /// </summary>
        [Data( 15, NullValue = 0.0D, Decimals = 2 ), Csv]
        public double Surc_Amt
        {
            get { return this.mData.Surc_Amt; }
            set { this.mData.Surc_Amt = value; }
        }

        [Data( 15, NullValue = 0.0D, Decimals = 2 ), Csv]
        public double ECss_Amt
        {
            get { return this.mData.ECss_Amt; }
            set { this.mData.ECss_Amt = value; }
        }

        /// <summary>
        /// Credit allowed is copied as is. Nothing here checks it against the tax total.
        /// </summary>
        [Data( 15, NullValue = 0.0D, Decimals = 2 ), Csv]
        public double Amt_Allwd_Cr
        {
            get { return this.mData.Amt_Allwd_Cr; }
            set { this.mData.Amt_Allwd_Cr = value; }
        }

        #endregion

        #endregion
    }
}
