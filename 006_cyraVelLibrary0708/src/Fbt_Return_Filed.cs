/*
 * Records the filing details of one return per customer and Year_CN, mapped to a MyISAM MySQL
 * table. The details are a receipt number, a receipt date, a section, a ward and a second date.
 * Each date is kept as a DateTime starting at UtilsDate.DateBad. It reaches the UI through a
 * paired string property that converts both ways with UtilsDate. Rvsd_Orgnl labels the return from
 * whether a receipt number is present.
 */
using System;
using System.Windows.Forms;
using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;

namespace cyraVel.Library0708
{
	[Serializable]
	[MysqlTableAttribute(typeof(cs0708),DatabaseEngine.MyISAM)]
	public class Fbt_Return_Filed
	{
		long mCustId = -1;
		int mYear_CN = 1;
		string mFRet_Rcpt_No = "";
		/// <summary>
		/// Both dates hold UtilsDate.DateBad until they are set.
		/// </summary>
		DateTime mFRet_Rcpt_Dt = UtilsDate.DateBad;
		string mFRet_Sectn = "";
		string mFRet_Filed_Ward = "";
		DateTime mDt_115WK = UtilsDate.DateBad;

		[DataAttribute(20,NullValue=-1),
		MysqlReferenceColumnAttribute(typeof(Mst_Cly_Off),ReferenceRule.Cascade,ReferenceRule.Cascade,PrimaryKey=true),
		TextBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public long Cust_Id
		{
			get { return mCustId; }
			set { mCustId = value; }
		}

		/// <summary>
		/// Second key part, with width 1 and a default of 1.
		/// </summary>
		[DataAttribute(1),
		MysqlPrimaryKeyColumn, 
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public int Year_CN
		{
			get { return mYear_CN; }
			set { mYear_CN = value; }
		}

		#region In case it is a revised return
		[DataAttribute(15, NullValue=""),
		MysqlColumnAttribute(NotNull = false),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string FRet_Rcpt_No
		{
			get { return mFRet_Rcpt_No; }
			set { mFRet_Rcpt_No = value; }
		}

		/// <summary>
		/// Width -1 and no text-box attribute; the form edits this value only through
		/// FRet_Rcpt_Dt_Str.
		/// </summary>
		[DataAttribute(-1, NullValue=""),
		MysqlColumnAttribute(NotNull=false)]
		public DateTime FRet_Rcpt_Dt
		{
			get { return mFRet_Rcpt_Dt; }
			set { mFRet_Rcpt_Dt = value; }
		}

		/// <summary>
		/// The getter formats and the setter parses through UtilsDate, so text typed into the bound
		/// box ends up in the stored DateTime.
		/// </summary>
		[TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string FRet_Rcpt_Dt_Str
		{
			get { return UtilsDate.DateToString(FRet_Rcpt_Dt); }
			set { FRet_Rcpt_Dt = UtilsDate.StringToDate(value); }
		}

		[DataAttribute(2, NullValue=""),
		MysqlColumnAttribute(NotNull=false),
		ComboBoxAttribute(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string FRet_Sectn
		{
			get { return mFRet_Sectn; }
			set { mFRet_Sectn = value; }
		}

		[DataAttribute(20, NullValue=""),
		MysqlColumnAttribute(NotNull=false),
		TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string FRet_Filed_Ward
		{
			get { return mFRet_Filed_Ward; }
			set { mFRet_Filed_Ward = value; }
		}

		[DataAttribute(-1, NullValue=""),
		MysqlColumnAttribute(NotNull=false)]
		public DateTime Dt_115WK
		{
			get { return mDt_115WK; }
			set { mDt_115WK = value; }
		}

		/// <summary>
		/// Same two-way conversion as FRet_Rcpt_Dt_Str, applied to Dt_115WK.
		/// </summary>
		[TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Dt_115WK_Str
		{
			get { return UtilsDate.DateToString(Dt_115WK); }
			set { Dt_115WK = UtilsDate.StringToDate(value); }
		}
		#endregion In case it is a revised return

		/// <summary>
		/// Gives "Revised" when UtilsString.HasContent accepts FRet_Rcpt_No, and "Original"
		/// otherwise, for example when the number is empty.
		/// </summary>
		public string Rvsd_Orgnl
		{
			get
			{
				if (UtilsString.HasContent(FRet_Rcpt_No))
				{
					return "Revised";
				}
				else
				{
					return "Original";
				}
			}
		}
	}
}
