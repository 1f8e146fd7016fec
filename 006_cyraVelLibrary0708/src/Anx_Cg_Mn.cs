/*
 * Holds one Cg entry row for a customer and year, stored in MySQL through the attributes on its
 * properties, with some members also marked for CSV import and export. The four key members
 * together form the composite key. The amounts, dates and flags are plain stored fields with no
 * calculation between them. String wrappers such as SPD_Str and the date _Str properties convert
 * to and from the stored integer and DateTime fields, so CSV text can round-trip.
 * GetCommonExpZeroRow builds placeholder rows from Anx_Cg_Othr expenses, and three child arrays
 * carry expense and deduction rows alongside the entry.
 */
using System;
using System.Collections.Generic;
using abstraction.tattva.sql;
using abstraction.tattva.csv;
using cyraVel.Common0708;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using abstraction.tattva;
using System.Windows.Forms;
using log4net;

namespace cyraVel.Library0708
{
	[Serializable()]
	[MysqlTable(typeof(cs0708))] 
	public class Anx_Cg_Mn : iParameterObject,iCustId
	{
		/// <summary>
		/// Returns one row for each Cg_Module value from 1 to 4 that occurs at least once in pExps,
		/// each with Cg_Ctr 0, the name common expenses and Cg_Spd 1. Output follows module order,
		/// not input order: expenses with modules 3, 1, 1 give two rows, module 1 then module 3. A
		/// null or empty pExps, or one holding only other module values, gives an empty array.
		/// </summary>
		public static Anx_Cg_Mn[] GetCommonExpZeroRow(Anx_Cg_Othr[] pExps, long pCustId, int pYear_CN)
		{
			List<Anx_Cg_Mn> lExps = new List<Anx_Cg_Mn>();
			if (pExps!=null && pExps.Length>0)
			{
				bool hasLtEquity = false, hasLtOthers = false, hasStEquity = false,hasStOthers = false;
				foreach(Anx_Cg_Othr lExp in pExps)
				{
					// Each case sets its flag and continue moves on to the next expense; values
					// outside 1 to 4 match no case and are ignored.
					switch (lExp.Cg_Module)
					{
						case 1: hasLtEquity = true; continue;
						case 2: hasLtOthers = true; continue;
						case 3: hasStEquity = true; continue;
						case 4: hasStOthers = true; continue;
					}
				}
				if (hasLtEquity)
				{
					lExps.Add(new Anx_Cg_Mn(pCustId, pYear_CN, 1, 0, "common expenses", 1));
				}
				if (hasLtOthers)
				{
					lExps.Add(new Anx_Cg_Mn(pCustId, pYear_CN, 2, 0, "common expenses", 1));
				}
				if (hasStEquity)
				{
					lExps.Add(new Anx_Cg_Mn(pCustId, pYear_CN, 3, 0, "common expenses", 1));
				}
				if (hasStOthers)
				{
					lExps.Add(new Anx_Cg_Mn(pCustId, pYear_CN, 4, 0, "Common expenses", 1));
				}
			}
			return lExps.ToArray();
		}

		#region KeyMembers

		/// <summary>
		/// Cust_Id, Year_CN, Cg_Module and Cg_Ctr are all marked as primary-key columns, so
		/// together they identify a row; Cust_Id also references Mst_Cly_Off with cascading rules
		/// and declares -1 as its null value.
		/// </summary>
		private long mCust_Id=-1;	
		[Data(20,NullValue=-1L)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlReferenceColumn(typeof(Mst_Cly_Off),ReferenceRule.Cascade,ReferenceRule.Cascade,PrimaryKey=true)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value;}
		}
		private int mYear_CN=1;	
		[Data(1)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlPrimaryKeyColumn()]
		public int Year_CN
		{
			get { return mYear_CN; }
			set { mYear_CN = value;}
		}

		/// <summary>
		/// Column name for Cg_Module, for code that refers to the column by string.
		/// </summary>
		public const string col_Cg_Module="Cg_Module";
		private int mCg_Module=1;	
		[Data(1,NullValue=0)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlPrimaryKeyColumn(NotNull=true)]
		public int Cg_Module
		{
			get { return mCg_Module; }
			set { mCg_Module = value;}
		}

		int mCg_Ctr;	
		[Data(5)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlPrimaryKeyColumn(NotNull=true)]
		public int Cg_Ctr
		{
			get { return mCg_Ctr; }
			set { mCg_Ctr = value;}
		}

		#endregion
		#region Normal Members
		private string mCg_Name="";	
		[Data(50,NullValue="")] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=true)]
		[Csv]
		public string Cg_Name
		{
			get { return mCg_Name; }
			set { mCg_Name = value;}
		}
		/// <summary>
		/// Defaults to 1 so that SPD_Str can be read on a new object, since its getter indexes by
		/// Cg_Spd minus 1.
		/// </summary>
		private int mCg_Spd=1;	
		[Data(1,NullValue=0)] 
		[ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=true)]
		public int Cg_Spd
		{
			get { return mCg_Spd; }
			set { mCg_Spd = value;}
		}

		[Csv]
		public string SPD_Str
		{
			// Cg_Spd must be from 1 to the length of iCgSpdType.sCgSpdTypes; 0, the declared null
			// value, would index -1, which is out of range.
			get {
				return iCgSpdType.sCgSpdTypes[mCg_Spd-1];
			}
			set {
				// Maps S to 1, P to 2 and D to 3; any other text, null included, falls back to 1.
				switch (value)
				{
					case "S": mCg_Spd = 1; break;
					case "D": mCg_Spd = 3; break;
					case "P": mCg_Spd = 2; break;
					default:mCg_Spd = 1; break;
				}
			}
		}
		/// <summary>
		/// Lstd_Yn and Stt_Pd_Yn start at 2 rather than at 0, their declared null value.
		/// </summary>
		private int mLstd_Yn=2;
		[Data(1,NullValue=0)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never,ControlUpdateMode=ControlUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		public int Lstd_Yn
		{
			get { return mLstd_Yn; }
			set { mLstd_Yn = value;}
		}
		private int mStt_Pd_Yn=2;
		[ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[Data(1,NullValue=0)] 
		[MysqlColumn(NotNull=false)]
		public int Stt_Pd_Yn
		{
			get { return mStt_Pd_Yn; }
			set { mStt_Pd_Yn = value;}
		}
		private double mQty;	
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		[Data(15,Decimals=2,NullValue=0d)] 
		public double Qty
		{
			get { return mQty; }
			set { mQty = value;}
		}
		private double mSale_Rate;	
		[MysqlColumn(NotNull=false)]
		[Data(15,Decimals=2,NullValue=0d)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public double Sale_Rate
		{
			get { return mSale_Rate; }
			set { mSale_Rate = value;}
		}
		private double mSale_Value;	
		[MysqlColumn(NotNull=false)]
		[Csv]
		[Data(15,Decimals=2,NullValue=0d)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public double Sale_Value
		{
			get { return mSale_Value; }
			set { mSale_Value = value;}
		}


		/// <summary>
		/// Starts at UtilsDate.DateBad until it is set; CSV text reaches it only through
		/// Sale_Date_Str and UtilsDate.StringToDate.
		/// </summary>
		private System.DateTime mSale_Date=UtilsDate.DateBad;	
		[Data(-1)] 
		[MysqlColumn(NotNull=false)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public System.DateTime Sale_Date
		{
			get { return mSale_Date; }
			set { mSale_Date = value;}
		}
		[Csv]
		public string Sale_Date_Str
		{
			get { return UtilsDate.DateToString(Sale_Date); }
			set { Sale_Date = UtilsDate.StringToDate(value); }
		}


		private double mCost_Rate;	
		[Data(15,Decimals=2,NullValue=0d)] 
		[MysqlColumn(NotNull=false)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public double Cost_Rate
		{
			get { return mCost_Rate; }
			set { mCost_Rate = value;}
		}
		private double mCost_Value;	
		[MysqlColumn(NotNull=false)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[Data(15,Decimals=2,NullValue=0d)] 
		[Csv]
		public double Cost_Value
		{
			get { return mCost_Value; }
			set { mCost_Value = value;}
		}


		private System.DateTime mCost_Date=UtilsDate.DateBad;	
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		[Data(-1)] 
		public System.DateTime Cost_Date
		{
			get { return mCost_Date; }
			set { mCost_Date = value;}
		}
		[Csv]
		public string Cost_Date_Str
		{
			get { return UtilsDate.DateToString(Cost_Date); }
			set { Cost_Date = UtilsDate.StringToDate(value); }
		}
		private int mCost_Year;	
		[Data(4,NullValue=0)] 
		[ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		[Csv]
		public int Cost_Year
		{
			get { return mCost_Year; }
			set { mCost_Year = value;}
		}
		/// <summary>
		/// CSV-marked alias of Qty, so CSV reads and writes use the same field.
		/// </summary>
		[Csv]
		public double CsvQty
		{
			get { return Qty; }
			set { Qty = value; }
		}

		private double mCg_Net;	
		[Data(15,Decimals=2,NullValue=0d)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		public double Cg_Net
		{
			get { return mCg_Net; }
			set { mCg_Net = value;}
		}
		private double mDiv_Strpd;	
		[Data(15,Decimals=2,NullValue=0d)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		public double Div_Strpd
		{
			get { return mDiv_Strpd; }
			set { mDiv_Strpd = value;}
		}
		private double mCost_Imprvmnt;	
		[Data(15,Decimals=2,NullValue=0d)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		public double Cost_Imprvmnt
		{
			get { return mCost_Imprvmnt; }
			set { mCost_Imprvmnt = value;}
		}

		#endregion
		#region Children

		/// <summary>
		/// The child arrays start empty rather than null, so they can be enumerated on a new
		/// object; they carry no database attributes.
		/// </summary>
		private Anx_Cg_Othr[] mIndivExpenses = new Anx_Cg_Othr[] {};
		public Anx_Cg_Othr[] IndividualExpenses
		{
			get { return mIndivExpenses; }
			set { mIndivExpenses = value;}
		}
		private Anx_Cg_Othr[] mDedctnLT = new Anx_Cg_Othr[] {};
		public Anx_Cg_Othr[] Deduction_LT
		{
			get { return mDedctnLT; }
			set { mDedctnLT = value;}
		}
		private Anx_Cg_Othr[] mDedctnST = new Anx_Cg_Othr[] {};
		public Anx_Cg_Othr[] Deduction_ST
		{
			get { return mDedctnST; }
			set { mDedctnST = value;}
		}
		#endregion
		#region iParamter Member

		/// <summary>
		/// These iParameterObject members discard anything set on them, so P_Amount and P_Ctr
		/// always read 0 and P_Sections and P_Fix_Cd always read empty.
		/// </summary>
		public double P_Amount
		{
			get
			{
				return 0;
			}
			set
			{
				;
			}
		}

		public int P_Ctr
		{
			get
			{
				return 0;
			}
			set
			{
				;
			}
		}

		public string P_Sections
		{
			get
			{
				return string.Empty;
			}
			set
			{
				;
			}
		}

		public string P_Fix_Cd
		{
			get
			{
				return string.Empty;
			}
			set
			{
				;
			}
		}

		#endregion

		public Anx_Cg_Mn()
		{
		}
		/// <summary>
		/// Used by GetCommonExpZeroRow; fields it does not set keep their defaults, such as zero
		/// amounts and DateBad dates.
		/// </summary>
		private Anx_Cg_Mn(long pCust_Id, int pYear_CN, int pCg_Module, int pCg_Ctr, string pCg_Name, int pCg_Spd)
		{
			mCust_Id = pCust_Id;
			mYear_CN = pYear_CN;
			mCg_Module = pCg_Module;
			mCg_Ctr = pCg_Ctr;
			mCg_Name = pCg_Name;
			mCg_Spd = pCg_Spd;

		}


	}
}
