/*
 * Describes one book record stored as a MySQL row, with property attributes that define its
 * columns and its text-box bindings. Book_Cd and Published_Yr together form the primary key, and
 * the other members are plain stored fields. The two dates are DateTime columns that start at
 * UtilsDate.DateBad. Their _Str companions convert through UtilsDate and carry the text-box
 * binding instead, so on screen the dates are edited as text.
 */
using System;
using log4net;
using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.sql;
using abstraction.tattva.csv;
using abstraction.tattva.winforms;
using System.Windows.Forms;

namespace cyraVel.Library0708
{
	[Serializable()]
	[MysqlTable(typeof(cs0708))] 
	public class Misc_Library
	{
		public Misc_Library()
		{
		}

		private string mBook_Cd="";	
		/// <summary>
		/// Book_Cd - either one of the document types of the firm plus its number with '0' prefixed.
		/// for e.g: 'BK0001'
		/// </summary>
		[MysqlPrimaryKeyColumn(NotNull=true)]
		[Data(12,NullValue="")] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public string Book_Cd
		{
			get { return mBook_Cd; }
			set { mBook_Cd = value;}
		}
		/// <summary>
		/// Published_Yr is the second key column, so the same Book_Cd can appear once for each
		/// year.
		/// </summary>
		private int mPublished_Yr;	
		[MysqlPrimaryKeyColumn(NotNull=true)]
		[Data(4,NullValue=0)] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public int Published_Yr
		{
			get { return mPublished_Yr; }
			set { mPublished_Yr = value;}
		}

		private string mBook_Title="";	
		[MysqlColumn(NotNull=true)]
		[Data(40,NullValue="")] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public string Book_Title
		{
			get { return mBook_Title; }
			set { mBook_Title = value;}
		}
		private string mCategory="";	
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[Data(5,NullValue="")] 
		[MysqlColumn(NotNull=false)]
		public string Category
		{
			get { return mCategory; }
			set { mCategory = value;}
		}

		private string mAuthor="";	
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		[Data(40,NullValue="")] 
		public string Author
		{
			get { return mAuthor; }
			set { mAuthor = value;}
		}

		private string mPublished_By="";	
		[MysqlColumn(NotNull=false)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[Data(30,NullValue="")] 
		public string Published_By
		{
			get { return mPublished_By; }
			set { mPublished_By = value;}
		}
		private string mSubject="";	
		[MysqlColumn(NotNull=false)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[Data(20,NullValue="")] 
		public string Subject
		{
			get { return mSubject; }
			set { mSubject = value;}
		}
		private double mCost;	
		[MysqlColumn(NotNull=false)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[Data(15,NullValue=0d,Decimals=2)] 
		public double Cost
		{
			get { return mCost; }
			set { mCost = value;}
		}


		/// <summary>
		/// Has no TextBox attribute; Purchase_Dt_Str carries it and reads and writes this field.
		/// </summary>
		private System.DateTime mPurchase_Dt=UtilsDate.DateBad;	
		[Data(-1)] 
		[MysqlColumn(NotNull=false)]
		public System.DateTime Purchase_Dt
		{
			get { return mPurchase_Dt; }
			set { mPurchase_Dt = value;}
		}
		/// <summary>
		/// Not a column itself, having no Mysql attribute; text goes through UtilsDate.StringToDate
		/// into Purchase_Dt, which is the value that gets stored.
		/// </summary>
		[Data(10,NullValue="")] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public string Purchase_Dt_Str
		{
			get { return UtilsDate.DateToString(Purchase_Dt); }
			set { Purchase_Dt = UtilsDate.StringToDate(value); }
		}


		private string mStored_Place="";	
		[MysqlColumn(NotNull=false)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[Data(15,NullValue="")] 
		public string Stored_Place
		{
			get { return mStored_Place; }
			set { mStored_Place = value;}
		}
		private string mIssued_To="";	
		[MysqlColumn(NotNull=false)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[Data(40,NullValue="")] 
		public string Issued_To
		{
			get { return mIssued_To; }
			set { mIssued_To = value;}
		}


		/// <summary>
		/// Follows the same pattern as Purchase_Dt: stored as a DateTime and edited through
		/// Issued_Dt_Str.
		/// </summary>
		private System.DateTime mIssued_Dt=UtilsDate.DateBad;	
		[Data(-1,NullValue="")] 
		[MysqlColumn(NotNull=false)]
		public System.DateTime Issued_Dt
		{
			get { return mIssued_Dt; }
			set { mIssued_Dt = value;}
		}
		[Data(10,NullValue="")] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		public string Issued_Dt_Str
		{
			get { return UtilsDate.DateToString(Issued_Dt); }
			set { Issued_Dt = UtilsDate.StringToDate(value); }
		}
		/// <summary>
		/// Declared length 210, the longest text field in the record.
		/// </summary>
		private string mRemarks="";	
		[Data(210,NullValue="")] 
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)] 
		[MysqlColumn(NotNull=false)]
		public string Remarks
		{
			get { return mRemarks; }
			set { mRemarks = value;}
		}
	}
}
