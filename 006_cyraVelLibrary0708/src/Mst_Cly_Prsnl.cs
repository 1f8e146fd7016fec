/*
 * Describes a customer's personal-details row: an InnoDB table aliased Personal, whose primary key
 * Cust_Id references Mst_Cly_Off. The static constructor builds the initial data, a single row for
 * customer 1, which InitialMstData exposes. Besides a positional constructor, a second constructor
 * fills a new object from cyraVel.Library.Mst_Cly_Prsnl by reflection, matching properties by
 * name. The fields cover residential address and phones, an options group with sex, father's name
 * and correspondence choice, and e-filing credentials. SexText derives a label from Sex.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using cyraVel.Common0708;
using cyraVel.Library;

namespace cyraVel.Library0708
{
	#region DLL -- Database Abstraction Using Reflection  -------------------------------
	[Serializable]
	[MysqlTable(typeof (cs0708), DatabaseEngine.InnoDB, Alias = "Personal")]
	public class Mst_Cly_Prsnl
	{
		#region Initial Values For Database ---------------------------------------
		/// <summary>
		/// Starts empty and is replaced by the static constructor, which runs after this
		/// initializer and before InitialMstData is first read.
		/// </summary>
		static Mst_Cly_Prsnl[] sMstInitialData = new Mst_Cly_Prsnl[0];
		
		[InitialData]
		public static Mst_Cly_Prsnl[] InitialMstData { get { return sMstInitialData; } }
		
		static Mst_Cly_Prsnl()
		{
			// Seeds one row only: Cust_Id 1, Sex 1, Corr_Addrs 1 and a father's name. Every other
			// string argument is null, so those fields start as null rather than the empty-string
			// defaults.
			List<Mst_Cly_Prsnl> lStfLst = new List<Mst_Cly_Prsnl>();
						
			Mst_Cly_Prsnl l;
			
			// Administratr
			l = new Mst_Cly_Prsnl((long)1, null, null, null, null, null, null, null, 1, "Mr. K R Demo", 1, null);
			lStfLst.Add(l);
						
			sMstInitialData = lStfLst.ToArray();
		}
		#endregion Initial Values For Database ---------------------------------
		
		public Mst_Cly_Prsnl(){}
		
		/// <summary>
		/// Assigns only the twelve parameters. Res_Area, Res_City, Res_State, CustCd, Proprtr_Of
		/// and the e-filing fields keep their initializers, and a null argument overwrites the
		/// empty-string default with null.
		/// </summary>
		public Mst_Cly_Prsnl(long pCust_Id,string pRes_Addrs,string pRes_Pin,string pRes_StdCd,
		                            string pRes_Tel1,string pRes_Tel2,string pRes_Fax,string pMobile,
		                            int pSex,string pFather_Nm,int pCorr_Addrs,string pMinor_FM_Nm)
		{
			mCust_Id = pCust_Id ;
			mRes_Addrs = pRes_Addrs ;
			mRes_Pin = pRes_Pin ;
			mRes_StdCd = pRes_StdCd ;
			mRes_Tel1 = pRes_Tel1 ;
			mRes_Tel2 = pRes_Tel2 ;
			mRes_Fax = pRes_Fax ;
			mMobile = pMobile ;
			mSex = pSex ;
			mFather_Nm = pFather_Nm ;
			mCorr_Addrs = pCorr_Addrs ;
			mMinor_FM_Nm = pMinor_FM_Nm ;
		}
		
		/// <summary>
		/// Copies values from the cyraVel.Library version of this class by property name. Only
		/// source properties that carry DataAttribute are copied, and only when this class has a
		/// property with the same name.
		/// </summary>
		public Mst_Cly_Prsnl(Library.Mst_Cly_Prsnl pMst_Cly_Prsnl)
		{
			Type lType = typeof(cyraVel.Library.Mst_Cly_Prsnl);
			Type lThisType = typeof(Mst_Cly_Prsnl);
			
			foreach( PropertyInfo pi in lType.GetProperties() )
			{
				Attribute[] lDataArr = (Attribute[])pi.GetCustomAttributes( typeof(DataAttribute) , false);
				
				// The try wraps one source property. Any exception, including the TargetException
				// from a null pMst_Cly_Prsnl, is swallowed, only that property keeps its current
				// value, and the loop moves on.
				try
				{
					// Runs once per DataAttribute found, so a property without one is skipped. A
					// property with two would be copied twice with the same value, leaving the
					// result unchanged.
					for( int i = 0; i < lDataArr.Length; i++)
					{
						// Target properties are scanned in order and the first name match wins.
						// Equals compares case-sensitively, so Res_Tel1 does not match res_tel1.
						foreach( PropertyInfo tpi in lThisType.GetProperties())
						{
							if( pi.Name.Equals(tpi.Name))
							{
								// Reads the value again through lType.GetProperty rather than pi.
								// A type mismatch, or a target property without a setter, throws
								// ArgumentException here.
								tpi.SetValue( this, lType.GetProperty(pi.Name).GetValue(pMst_Cly_Prsnl,null), null);
								break;
							}
						}				
					}
				}
				catch( Exception ) { }
			}
		}
		
		#region Database Fields ---------------------------------------------------
		
		/// <summary>
		/// The default -1 equals the declared NullValue. The key references Mst_Cly_Off with
		/// cascade rules, so each row here relies on a matching Mst_Cly_Off row.
		/// </summary>
		private long mCust_Id = -1;
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(20, NullValue=-1L)]
			[MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true)]

			public long Cust_Id{ get {return mCust_Id;} set {mCust_Id = value;}	}
			
			
		/// <summary>
		/// Carries only CsvAttribute, with no Data or Mysql column attribute, unlike the other
		/// fields here.
		/// </summary>
		private string mCustCd=string.Empty;
		[CsvAttribute]
		public string CustCd { get {return mCustCd;} set {mCustCd = value;}	}
		
		private string mRes_Addrs = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(140, NullValue="")]
			[CsvAttribute]
			[MysqlColumn(NotNull=false, Alias="Res.Address")]

			public string Res_Addrs{ get {return mRes_Addrs;} set {mRes_Addrs = value;}	}
			
		/// <summary>
		/// Res_Area, Res_City and Res_State lack CsvAttribute, unlike the address, pin and phone
		/// fields around them.
		/// </summary>
		private string mRes_Area = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(35, NullValue="")]
			[MysqlColumn(NotNull=false, Alias="Res.Area")]

			public string Res_Area{ get {return mRes_Area;} set {mRes_Area = value;}	}
			
		private string mRes_City = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(25, NullValue="")]
			[MysqlColumn(NotNull=false, Alias="Res.City")]

			public string Res_City{ get {return mRes_City;} set {mRes_City = value;}	}
		
		private int mRes_State = 0;			
			[ComboBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(3, NullValue=0)]
			[MysqlColumn(NotNull=false, Alias="Res.State")]

			public int Res_State{ get {return mRes_State;} set {mRes_State = value;}	}
			
			
		private string mRes_Pin = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(7, NullValue="")]
			[CsvAttribute]
			[MysqlColumn(NotNull=false, Alias="Res.Pin")]

			public string Res_Pin{ get {return mRes_Pin;} set {mRes_Pin = value;}	}
			
		private string mRes_StdCd = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(9, NullValue="")]
			[MysqlColumn(NotNull=false, Alias="Res-Std.Cd")]

			public string Res_StdCd{ get {return mRes_StdCd;} set {mRes_StdCd = value;}	}
			
		private string mRes_Tel1 = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(15, NullValue="")]
			[CsvAttribute]
			[MysqlColumn(NotNull=false, Alias="R-Tel 1")]

			public string Res_Tel1{ get {return mRes_Tel1;} set {mRes_Tel1 = value;}	}
			
		private string mRes_Tel2 = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(15, NullValue="")]
			[CsvAttribute]
			[MysqlColumn(NotNull=false, Alias="R-Tel 2")]

			public string Res_Tel2{ get {return mRes_Tel2;} set {mRes_Tel2 = value;}	}
			
		private string mRes_Fax = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(15, NullValue="")]
			[CsvAttribute]
			[MysqlColumn(NotNull=false, Alias="R-Fax")]

			public string Res_Fax{ get {return mRes_Fax;} set {mRes_Fax = value;}	}
			
		private string mMobile = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(15, NullValue="")]
			[CsvAttribute]
			[MysqlColumn(NotNull=false, Alias="Mobile")]

			public string Mobile{ get {return mMobile;} set {mMobile = value;}	}


		#region Options-------------------------------------------
			private int mSex = 0;			
				[ComboBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
				[Data(1, NullValue=0, RepoWidth=4)]
				[CsvAttribute, Decode(typeof(Sex))]
				[MysqlColumn(NotNull=false, Alias="Sex")]
	
				public int Sex{ get {return mSex;} set {mSex = value;}	}
				
				/// <summary>
				/// Returns an empty string for 0, Male for 1 and Female for every other value, so 2
				/// and an out-of-range 7 both give Female. It has no Data or Mysql attribute.
				/// </summary>
				public string SexText{ get	
				{	
					string retVal = string.Empty;
					if(mSex != 0)
					retVal = (mSex == 1)?"Male":"Female" ;
					return retVal;	
				}	}
				

			private string mFather_Nm = "";			
				[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
				[Data(50, NullValue="")]
				[CsvAttribute]
				[MysqlColumn(NotNull=false, Alias="Father's Name")]

				public string Father_Nm{ get {return mFather_Nm;} set {mFather_Nm = value;}	}
				
			/// <summary>
			/// Starts at 1 although its declared NullValue is 0, and IncludeInQueryBuilding is
			/// false while CsvAttribute still applies.
			/// </summary>
			private int mCorr_Addrs = 1;			
				[ComboBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
				[Data(1, NullValue=0)]
				[CsvAttribute]
				[MysqlColumn(NotNull=false, IncludeInQueryBuilding=false)]

				public int Corr_Addrs{ get {return mCorr_Addrs;} set {mCorr_Addrs = value;}	}
				
			private string mMinor_FM_Nm = "";			
				[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
				[Data(50, NullValue="")]
				[CsvAttribute]
				[MysqlColumn(NotNull=false, Alias="Minor's Father/Mother Name")]

				public string Minor_FM_Nm{ get {return mMinor_FM_Nm;} set {mMinor_FM_Nm = value;}	}


		#endregion Options-----------------------------------------			
		
			private string mProprtr_Of = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(50, NullValue="")]
			[MysqlColumn(NotNull=false, Alias="Proprietor Of")]

		public string Proprtr_Of{ get {return mProprtr_Of;} set {mProprtr_Of = value;}	}
		

		
		//-----------e-Filing User Id & Password------------------
		
		private string meFlg_UserId = "";			
			/// <summary>
			/// Neither e-filing field has CsvAttribute, and both are 20 wide in their Data
			/// attribute.
			/// </summary>
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(20, NullValue="")]
			[MysqlColumn(NotNull=false)]

			public string eFlg_UserId{ get {return meFlg_UserId;} set {meFlg_UserId = value;}	}
		
		private string meFlg_UserPwrd = "";			
			[TextBox( DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
			[Data(20, NullValue="")]
			[MysqlColumn(NotNull=false)]

			public string eFlg_UserPwrd{ get {return meFlg_UserPwrd;} set {meFlg_UserPwrd = value;}	}
		#endregion Data Fields------------------------------------
    } 
	#endregion
}
