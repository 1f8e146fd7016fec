using System;

namespace abstraction.tattva.sql.mysql5
{
	/// <summary>
	/// Mysql 5 database engine.
	/// </summary>
    [Serializable]
	public enum DatabaseEngine
	{
		/// <summary>
		/// InnoDB
		/// </summary>
		InnoDB,
		/// <summary>
		/// MyISAM
		/// </summary>
		MyISAM,
		/// <summary>
		/// MEMORY
		/// </summary>
		MEMORY
	}

}
