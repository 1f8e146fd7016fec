using System;

namespace abstraction.tattva.sql.mysql5
{
	/// <summary>
	/// Attribute for a *Table* of a *MySql* Database.
	/// </summary>
	[Serializable]
	[AttributeUsage(AttributeTargets.Class)]
	public class MysqlTableAttribute : TableAttribute
	{
	    private DatabaseEngine mEngine;

	    /// <summary>
	    /// Tables declared without an engine default to InnoDB.
	    /// </summary>
	    public MysqlTableAttribute(Type pSchemaType) 
            : this(pSchemaType, DatabaseEngine.InnoDB)
	    {
	    }

		public MysqlTableAttribute(Type pSchemaType, DatabaseEngine pEngine) 
			: base(pSchemaType)
		{
	        mEngine = pEngine;
	    }

		/// <summary>
		/// *Engine* used for the *Table* in *MySql Database*
		/// </summary>
		public DatabaseEngine Engine
		{
			get
			{
				return mEngine;
			}
		}
	}
}
