using System;

namespace abstraction.tattva.sql.mysql5
{
	/// <summary>
	/// Constantes para SQL de Mysql
	/// </summary>
	public class MysqlConstants : Constants
	{
		/// <summary>
		/// MySQL keyword for a table's storage engine.
		/// </summary>
		protected internal String Engine = "ENGINE";
	
		/// <summary>
		/// Private constructor; the single instance replaces the auto-generate keyword with MySQL's
		/// AUTO_INCREMENT.
		/// </summary>
		private MysqlConstants()
		{
			AutoGenerate = "AUTO_INCREMENT";
		}

		//Instancia única de la clase
		private static MysqlConstants sSingleton = new MysqlConstants();

		/// <summary>
		/// Devuelve la única instancia de la clase
		/// </summary>
		public static MysqlConstants Instance { get { return sSingleton; } }
	}
}
