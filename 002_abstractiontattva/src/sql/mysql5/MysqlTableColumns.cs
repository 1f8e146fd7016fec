/*
 * Binds the reflective column discovery to the MySQL attribute types, creating a MysqlColumn for
 * each attributed property of the table's type.
 */
using System;
using System.Reflection;
namespace abstraction.tattva.sql.mysql5
{
	/// <summary>
	/// Columnas de una tabla en concreto
	/// </summary>
	[Serializable]
	public class MysqlTableColumns : aDbTableColumns<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute>
	{
		public MysqlTableColumns(MysqlTable pTable) : base(pTable) { }
		
		protected override iDbColumn<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> CreateDbColumn(PropertyInfo pProp)
		{
			return new MysqlColumn(pProp);
		}	
	}
}
