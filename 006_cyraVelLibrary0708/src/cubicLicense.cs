/*
 * Exposes one Cly_License field through a get-only property under MysqlSchema.
 */
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708
{
	[MysqlSchema()]
	public class cubicLicense
	{
		private Cly_License mCly_License;
		public Cly_License ClyLicense
		{
			get { return mCly_License; }
		}
	}
}
