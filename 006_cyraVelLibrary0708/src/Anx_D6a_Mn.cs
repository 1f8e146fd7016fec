/*
 * Maps rows of a MySQL table keyed by customer id (referencing Mst_Cly_Off with cascading rules),
 * P_Fix_Cd and counter D_Ctr, and provides a list type for sets of them. Rows carry generic text,
 * amount and date columns plus address fields. NpcCol attributes lay the same properties out
 * differently for each named grid, so one row shape serves several grid layouts. Lic_Prem and
 * P_Amount expose D_Amt1 under other names, and P_Ctr exposes D_Ctr. D6aCollection filters rows by
 * P_Fix_Cd into a new list that holds the same row objects, sorts in place by D_Ctr and sums
 * D_Amt1.
 */
namespace cyraVel.Library0708 {
	
	using System;
	using System.Collections.Generic;
	using cyraVel.Common0708;
	using abstraction.tattva;
	using abstraction.tattva.sql;
	using abstraction.tattva.sql.mysql5;
	using abstraction.tattva.winforms;
	using DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode;
	
	/// <summary>AD6a</summary>
	/// <date>2013-09-26</date>
	/// <remarks>3CAEB Annexure D6a</remarks>
	[MysqlTable(typeof(cs0708))]
	[Serializable]
	public class Anx_D6a_Mn : iParameterObject {
		private long mCust_Id = -1;
		private string mP_Fix_Cd = "";
		private int mD_Ctr;
		private string mP_Sections = "";
		/// <summary>
		/// Text fields start empty to match the empty-string NullValue their properties declare.
		/// </summary>
		private string mD_Desc1 = "";
		private string mD_Str1 = "";
		private string mD_Str2 = "";
		private DateTime mD_Date1 = UtilsDate.DateBad;
		private double mD_Amt1;
		private double mD_Amt2;
		private int mD_State;
		private string mD_Addrs = "";
		private string mD_City = "";
		private string mD_Pin = "";
		private string mD_Pan = "";

		/// <summary>Customer Id</summary>
		[Data(20)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public Int64 Cust_Id {
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}
		/// <summary>D New Type</summary>
		[Data(20)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlPrimaryKeyColumn(NotNull = true)]
		public string P_Fix_Cd {
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}
		/// <summary>Counter; 0 is a real value on the one-per-code rows, so only -1 is null.</summary>
		[Data(4, NullValue = -1)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlPrimaryKeyColumn(NotNull = false)]
		public int D_Ctr {
			get { return mD_Ctr; }
			set { mD_Ctr = value; }
		}
		/// <summary>p sections</summary>
		[Data(10, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		public string P_Sections {
			get { return mP_Sections; }
			set { mP_Sections = value; }
		}
		/// <summary>Section description</summary>
		[Data(50, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[NpcCol("dt80g", Header = "D e s c r i p t i o n", Width = 370, ShowParticList = true)]
		[NpcCol("dt80g2", Header = "D e s c r i p t i o n", Width = 370, ShowParticList = true)]
		[NpcCol("dtLIP", Header = "D e s c r i p t i o n", Width = 295)]
		[NpcCol("dt2", Header = "D e s c r i p t i o n", Width = 370, ShowParticList = true)]
		public string D_Desc1 {
			// Each NpcCol attribute configures this column for one grid by name; dtLIP uses a
			// narrower width and leaves out ShowParticList.
			get { return mD_Desc1; }
			set { mD_Desc1 = value; }
		}
		/// <summary>Str1</summary>
		[Data(20, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		public string D_Str1 {
			get { return mD_Str1; }
			set { mD_Str1 = value; }
		}
		/// <summary>Str2</summary>
		[Data(20, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		public string D_Str2 {
			get { return mD_Str2; }
			set { mD_Str2 = value; }
		}
		/// <summary>Amount</summary>
		[Data(15, NullValue = 0d, Decimals = 2)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[NpcCol("dt2", Header = "A m o u n t", Width = 100, Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
		[NpcCol("dt80g", Header = "A m o u n t", Width = 100, Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
		[NpcCol("dt80g2", Header = "A m o u n t", Width = 100, Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
		public double D_Amt1 {
			get { return mD_Amt1; }
			set { mD_Amt1 = value; }
		}
		/// <summary>Premium</summary>
		[NpcCol("dtLIP", Header = "Premium", Width = 80, Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
		public double Lic_Prem {
			// There is no field of its own here: reads and writes go to D_Amt1, so the premium
			// column in dtLIP and the amount column in the other grids show one stored value.
			get { return D_Amt1; }
			set { D_Amt1 = value; }
		}
		/// <summary>Sum Assured</summary>
		[Data(15, NullValue = 0d, Decimals = 2)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[NpcCol("dtLIP", Header = "Sum\u00A0Assured", Width = 100, Format = "N2", Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
		public double D_Amt2 {
			// Only the dtLIP grid shows this column.
			get { return mD_Amt2; }
			set { mD_Amt2 = value; }
		}
		/// <summary>date1</summary>
		[Data(-1, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		public DateTime D_Date1 {
			get { return mD_Date1; }
			set { mD_Date1 = value; }
		}
		/// <summary>Address (80G)</summary>
		[Data(140, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[NpcCol("dt80g", Header = "A d d r e s s", Width = 155)]
		[NpcCol("dt80g2", Header = "A d d r e s s", Width = 155)]
		public string D_Addrs {
			get { return mD_Addrs; }
			set { mD_Addrs = value; }
		}
		/// <summary>City (80G)</summary>
		[Data(25, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[NpcCol("dt80g", Header = "City", Width = 100)]
		[NpcCol("dt80g2", Header = "City", Width = 100)]
		public string D_City {
			get { return mD_City; }
			set { mD_City = value; }
		}
		/// <summary>State (80G)</summary>
		[Data(3, NullValue = 0)]
		[ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[NpcCol("dt80g", Header = "State", Width = 100)]
		[NpcCol("dt80g2", Header = "State", Width = 100)]
		public int D_State {
			// Holds a numeric state code; FullAddrs turns it into text through States.GetName.
			get { return mD_State; }
			set { mD_State = value; }
		}
		/// <summary>Pin (80G)</summary>
		[Data(6, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[NpcCol("dt80g", Header = "Pin", Width = 100)]
		[NpcCol("dt80g2", Header = "Pin", Width = 100)]
		public string D_Pin {
			get { return mD_Pin; }
			set { mD_Pin = value; }
		}
		/// <summary>PAN (80G)</summary>
		[Data(15, NullValue = "")]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = false)]
		[NpcCol("dt80g", Header = "PAN #", Width = 100)]
		public string D_Pan {
			get { return mD_Pan; }
			set { mD_Pan = value; }
		}

		public double P_Amount {
			// Like P_Ctr below, this stores nothing and carries no attributes. It is another name
			// for a mapped property, so setting it changes that property.
			get { return D_Amt1; }
			set { D_Amt1 = value; }
		}
		
		public int P_Ctr {
			get { return D_Ctr; }
			set { D_Ctr = value; }
		}

		[Data(150, NullValue = "")]
		public String FullAddrs {
			// Joins address, city, state name and pin with single spaces. Empty parts are not
			// skipped, so a blank city leaves two spaces together.
			get { return D_Addrs + " " + D_City + " " + States.GetName(D_State, false) + " " + D_Pin; }
		}
	}
	
	
	/// <summary>
	/// A plain List of rows that adds filtering by P_Fix_Cd, counter ordering and an amount total.
	/// </summary>
	public class D6aCollection : List<Anx_D6a_Mn> {
		
		#region	constructors
		/// <summary>default/empty constructor</summary>
		public D6aCollection() { }
		/// <summary>Items not copied.</summary>
		public D6aCollection(IEnumerable<Anx_D6a_Mn> pItems)
			: base(pItems) { }
		#endregion constructors
		
		#region public properties

		/// <summary>items of specified C order.</summary>
		/// <param name="pFixCd"></param>
		/// <returns></returns>
		public D6aCollection this[string pFixCd] {
			get {
				// Builds a new list on each access. Its rows are the same instances as in this
				// list, so edits to a row show in both, but adding or removing in one does not
				// change the other. pFixCd must not be null, since Equals is called on it.
				// Matching is exact and case-sensitive, input order is kept, and no match yields
				// an empty list.
				D6aCollection lNew = new D6aCollection();
				foreach (Anx_D6a_Mn lItem in this)
					if ( pFixCd.Equals( lItem.P_Fix_Cd ) )
						lNew.Add( lItem );
				return lNew;
			}
		}
		#endregion public properties

		#region Sorting
		
		/// <summary>sort by increasing Counters</summary>
		public void SortByCounter() {
			// Sorts in place; List.Sort is not stable, so rows with equal D_Ctr may change their
			// relative order.
			Sort( CompareCounter );
		}
		
		/// <summary>Simple counter based sorting</summary>
		private int CompareCounter(Anx_D6a_Mn lFirst, Anx_D6a_Mn lSecond) {
			// Returns the difference of the counters, e.g. 3 and 5 give -2, so the row with
			// counter 3 sorts first; equal counters give 0.
			return lFirst.D_Ctr - lSecond.D_Ctr;
		}
		#endregion Sorting

		#region public properties
		public double TotalAmount {
			get {
				// Adds D_Amt1 of every row, the same value Lic_Prem and P_Amount expose; an empty
				// list totals 0.0. Combined with the indexer, list[code].TotalAmount totals a
				// single P_Fix_Cd.
				double lTot = 0.0;
				foreach (Anx_D6a_Mn lRow in this)
					lTot += lRow.D_Amt1;
				return lTot;
			}
		}
		#endregion public properties
	}
}
