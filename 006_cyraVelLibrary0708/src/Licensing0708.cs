/*
 * Declares a serializable class marked as a MySQL schema, with Client and Keys properties typed
 * LicensedClient and LicensedClientKeys.
 */
using System;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;
using log4net;
using log4net.Config;

namespace cyraVel.Library0708
{
	/// <summary>
	/// Summary description for Licensing0708.
	/// </summary>
	[MysqlSchema,Serializable]
	public class Licensing0708
	{
		public LicensedClient Client
		{
			get { return null; }
			set { }
		}
		
		public LicensedClientKeys Keys
		{
			get { return null; }
			set { }
		}
		

	}
}
