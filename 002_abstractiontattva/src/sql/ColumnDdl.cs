using System.Text;
namespace abstraction.tattva.sql
{
	/// <summary>
	/// Genera el sql para crear una columna dentro de una tabla
	/// </summary>
	public class ColumnDdl<TSA, TTA, TCA> : iDefine
		where TSA : SchemaAttribute
		where TTA : TableAttribute
		where TCA : ColumnAttribute
	{
		//Para saber cuál es la operación a realizar
		private DdlType mDdlType;
		//Columna a utilizar
		private iDbColumn<TCA, TTA, TSA> mColumn;

		/// <summary>
		/// Constructor normal
		/// </summary>
		/// <param name="pType">Tipo de operación DDL</param>
		/// <param name="pColumn">Columna a utilizar</param>
		public ColumnDdl(DdlType pType, iDbColumn<TCA, TTA, TSA> pColumn)
		{
			Utilities.CheckNullArgument(pColumn, "pColumn");

			mDdlType = pType;
			mColumn = pColumn;
		}

		/// <summary>
		/// Genera el SQL y lo asigna a pQuery
		/// </summary>
		/// <param name="pQuery">El que obtendrá el sql</param>
		public virtual void Expression(QueryBuilder pQuery)
		{
			// Produces "ALTER TABLE schema.table ADD COLUMN <definition>" or the same with MODIFY
			// COLUMN.
			Constants c = Constants.Value;
			StringBuilder sb;
			sb = pQuery.Builder;
			sb.Append(c.Alter);
			sb.Append(c.Space);
			sb.Append(c.Table);
			sb.Append(c.Space);
			sb.Append(mColumn.DbTable.DbSchema.Name);
			sb.Append(c.Dot);
			sb.Append(mColumn.DbTable.Name);
			sb.Append(c.Space);

			switch (mDdlType)
			{
				case DdlType.ADD:
				// Any value other than MODIFY is treated as ADD.
				default:
					sb.Append(c.Add);
					sb.Append(c.Space);
					sb.Append(c.Column);
					sb.Append(c.Space);
					break;
				case DdlType.MODIFY:
					sb.Append(c.Modify);
					sb.Append(c.Space);
					sb.Append(c.Column);
					sb.Append(c.Space);
					break;
			}
			// This adds a second space after the one the case already wrote; the column definition
			// follows.
			sb.Append(c.Space);
			mColumn.GetColumnDefinition(pQuery);
		}
	}
}
