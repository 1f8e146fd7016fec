using System;
using System.Collections.Generic;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
	/// <summary>
	/// One user setting, kept as a key and its value; the keys are the Constants.Defolt* names,
	/// e.g. DEFOLT_FIRM_NAME.
	/// </summary>
	[Serializable]
	[MysqlTable(typeof(cs0708))]
	public class UserParam
	{
		private string mPrm_Cd = "";
		private string mPrm_Value = "";

		public UserParam() {}

		[Data(30)]
		[MysqlPrimaryKeyColumn(NotNull = true)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		public string Prm_Cd
		{
			get { return mPrm_Cd; }
			set { mPrm_Cd = value; }
		}

		[Data(250, NullValue = "")]
		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode = DataSourceUpdateMode.OnValidation)]
		public string Prm_Value
		{
			get { return mPrm_Value; }
			set { mPrm_Value = value; }
		}
	}

	/// <summary>
	/// The user settings handed to a report.
	/// </summary>
	[Serializable]
	public class UserParams : List<UserParam>
	{
	}

	/// <summary>
	/// Carries all the user settings to and from the server.
	/// </summary>
	[Serializable]
	public class UserParamInfo
	{
		public UserParam[] UserPrm = new UserParam[0];
	}
}
