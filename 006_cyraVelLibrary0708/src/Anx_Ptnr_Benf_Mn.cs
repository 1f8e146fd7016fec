/*
 * Groups a customer's partner rows and defines the database row for each partner. PtnrBInfo holds
 * an array of Anx_Ptnr_Benf_Mn rows and an Anx_Notes object. FillModule installs the array, and
 * SetCustId_Ctr then gives every row the customer id and a running counter, which together form
 * the row's composite key of Cust_Id and PCtr. Each row's IsValidEntry decides whether it carries
 * any data, and ErrorCodes holds constant message keys for group-code checks.
 */
using System;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using cyraVel.Common0708;
using log4net;

namespace cyraVel.Library0708
{

	/// <summary>
	/// Summary description for PartnrBen.
	/// </summary>
	[Serializable]
	public class PtnrBInfo
	{
		public PtnrBInfo()
		{
		}
		
		/// <summary>
		/// Keeps the caller's array reference itself, so later edits to that array show through
		/// PbdMn. Call this before SetCustId_Ctr so the counters follow the new order.
		/// </summary>
		public void FillModule(Anx_Ptnr_Benf_Mn[] pModul)
		{
			PbdMn = pModul;
		}
		
		/// <summary>
		/// Numbers rows from 1 in array order, so three rows get PCtr 1, 2 and 3, each with Cust_Id
		/// set to pCustId. An empty array changes nothing, while a null PbdMn makes the foreach
		/// throw NullReferenceException.
		/// </summary>
		public void SetCustId_Ctr( long pCustId )
		{
			int lctr = 1;
			foreach (Anx_Ptnr_Benf_Mn MnRcd in this.PbdMn)
			{
				MnRcd.Cust_Id = pCustId;
				MnRcd.PCtr = lctr++;
			}
		}
		
		/// <summary>
		/// Because this is an empty array and not null, SetCustId_Ctr can run before FillModule
		/// without throwing.
		/// </summary>
		public Anx_Ptnr_Benf_Mn[] PbdMn = new Anx_Ptnr_Benf_Mn[0];

		public Anx_Notes AnxNotes = new Anx_Notes();

		private static ILog sLogger = LogManager.GetLogger(typeof(PtnrBInfo));
	} 
	
	/// <summary>
	/// Maps to an InnoDB table keyed by Cust_Id and PCtr. Cust_Id is declared as a primary-key
	/// reference to Mst_Cly_Off with cascade rules, and every field's control attribute sets
	/// DataSourceUpdateMode.Never.
	/// </summary>
	[Serializable]
	[MysqlTable(typeof (cs0708), DatabaseEngine.InnoDB)]
	public class Anx_Ptnr_Benf_Mn : iCustId
	{
		public Anx_Ptnr_Benf_Mn(){}	
		
		#region Database Fields ---------------------------------------------------
		/// <summary>
		/// The initial value matches the declared NullValue of -1L, so a row carries the null
		/// marker until SetCustId_Ctr sets it.
		/// </summary>
		private long mCust_Id = -1;
			[MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true)]
			[Data(20, NullValue=-1L)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public long Cust_Id{ get {return mCust_Id;} set {mCust_Id = value;}	}

			
		/// <summary>
		/// Sequence number within one customer, assigned by SetCustId_Ctr starting at 1.
		/// </summary>
		private int mPCtr;
			[MysqlPrimaryKeyColumn(NotNull=false)]
			[Data(2)]
			[TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public int PCtr{ get {return mPCtr;} set {mPCtr = value;}	}
			
			
		private long mPCust_Id = -1;			
			[Data(20, NullValue=-1L)]
			[MysqlColumn(NotNull=false)]
			[TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public long PCust_Id{ get {return mPCust_Id;} set {mPCust_Id = value;}	}
			
		private string mPCust_Cd = "";			
			[Data(7, NullValue="")]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public string PCust_Cd{ get {return mPCust_Cd;} set {mPCust_Cd = value;}	}
			
		private string mPName = "";			
			[Data(50, NullValue="")]
			[MysqlColumn(NotNull=false)]
			[TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public string PName{ get {return mPName;} set {mPName = value;}	}
			
		private double mProf_Pc;			
			[Data(5, NullValue=0d, Decimals=2)]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public double Prof_Pc{ get {return mProf_Pc;} set {mProf_Pc = value;}	}
			
		private double mProf_Amt;			
			[Data(15, NullValue=0d, Decimals=2)]
			[MysqlColumn(NotNull=false)]
			[TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public double Prof_Amt{ get {return mProf_Amt;} set {mProf_Amt = value;}	}
			
		private double mInt_Pc;			
			[Data(5, NullValue=0d, Decimals=2)]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public double Int_Pc{ get {return mInt_Pc;} set {mInt_Pc = value;}	}
			
		private double mInt_Amt;			
			[Data(15, NullValue=0d, Decimals=2)]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public double Int_Amt{ get {return mInt_Amt;} set {mInt_Amt = value;}	}
			
		private double mSal_Rem_Pc;			
			[Data(5, NullValue=0d, Decimals=2)]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public double Sal_Rem_Pc{ get {return mSal_Rem_Pc;} set {mSal_Rem_Pc = value;}	}
			
		private double mSal_Rem_Amt;			
			[Data(15, NullValue=0d, Decimals=2)]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public double Sal_Rem_Amt{ get {return mSal_Rem_Amt;} set {mSal_Rem_Amt = value;}	}
			
		private string mPtnr_Addrs = "";			
			[Data(140, NullValue="")]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]

			public string Ptnr_Addrs{ get {return mPtnr_Addrs;} set {mPtnr_Addrs = value;}	}
			
		private string mPtnr_City = "";			
			[Data(25, NullValue="")]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public string Ptnr_City{ get {return mPtnr_City;} set {mPtnr_City = value;}	}
			
		private int mPtnr_State = 0;			
			[Data(3, NullValue=0)]
			[MysqlColumn(NotNull=false)]
			[ComboBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public int Ptnr_State{ get {return mPtnr_State;} set {mPtnr_State = value;}	}
			
		private string mPtnr_Pin = "";			
			[Data(6, NullValue="")]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]

			public string Ptnr_Pin{ get {return mPtnr_Pin;} set {mPtnr_Pin = value;}	}
			
		private string mPtnr_Pan = "";			
			[Data(12, NullValue="")]
			[MysqlColumn(NotNull=false)]
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]

			public string Ptnr_Pan{ get {return mPtnr_Pan;} set {mPtnr_Pan = value;}	}
		
		/// <summary>
		/// Percentages count only when positive, but amounts count when nonzero. So Prof_Amt of
		/// -500 alone makes the row valid, while Int_Pc of -2 alone does not. A row with no name
		/// content and all zeros is invalid.
		/// </summary>
		public bool IsValidEntry{get { return UtilsString.HasContent(PName) || Prof_Pc>0 ||
		Prof_Amt!=0 || Int_Pc>0 || Int_Amt!=0 || Sal_Rem_Pc>0 || Sal_Rem_Amt!=0;}}
		#endregion Data Fields------------------------------------	

			
	}//Class End
	
			public class ErrorCodes
			{
				/// <summary>
				/// These are const fields, so their values are copied into calling assemblies at
				/// compile time, and any change needs those callers rebuilt.
				/// </summary>
				public class MstGroup
		{
			public const string GrpCodeIsEmpty = "Err.Group.GrpCodeIsEmpty";
			public const string GrpCodeIsNotUnique = "Err.Group.GrpCodeIsNotUnique";
			public const string GrpCodeHasInvalidChars = "Err.Group.GrpCodeHasInvalidChars";
		}

			}

}
