/*
 * Defines an InnoDB table with a license text column and a count, and offers one default row as
 * initial data.
 */
using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708
{
	[MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
	public class DbLicense
	{
		#region Initial Values For Database ---------------------------------------
		private static DbLicense[] sLicense = new DbLicense[]{new DbLicense()};
		
		[InitialData] 
		public static DbLicense[] InitialLicense {get { return sLicense; }}

		#endregion Initial Values For Database ---------------------------------

		private Text mDbLicense = new Text();
		[Data(-1)]
		[MysqlColumn]
		public Text LicenseData {
			get { return mDbLicense;}
			set { mDbLicense = value;}
		}
		
		/// <summary>
		/// Defaults to 15, so the seeded row holds a new Text and Count 15.
		/// </summary>
		private int mCount = 15;
		[Data(2)]
		[MysqlColumn]
		public int Count {
			get {return mCount; }
			set {mCount = value; }
		}
	}
}
