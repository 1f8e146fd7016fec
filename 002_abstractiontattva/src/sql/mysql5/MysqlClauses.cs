using System;
using System.Text;

namespace abstraction.tattva.sql.mysql5
{
	/// <summary>
	/// Cláusula necesaria para el manejo del SQL para MySql[TM]
	/// </summary>
	public class MysqlClauses : Clauses
	{
		//Instancia única
		private static MysqlClauses sSingleton = new MysqlClauses();
		
		/// <summary>
		/// Devuelve la única instancia de la clase
		/// </summary>
		public static MysqlClauses Instance { get { return sSingleton; } }

		/// <summary>
		/// Devuelve el tipo de la columna en Sql
		/// </summary>
		/// <param name="pColumn">Datos de la columna</param>
		/// <returns>Tipo de la columna como la debe de tener Sql</returns>
		public string GetMysqlColumnType(iColumn pColumn)
		{
			// Types that match no branch add no type name but still get the length suffix.
			Type type = pColumn.PropertyInfo.PropertyType;
			MysqlConstants constants = MysqlConstants.Instance;
			StringBuilder sb = new StringBuilder();

			if (type.Equals(constants.TypeInteger))
				sb.Append("int");
			else if (type.Equals(constants.TypeLong))
				sb.Append("bigint");
			else if (type.Equals(constants.TypeDouble))
				sb.Append("decimal");
			else if (type.Equals(constants.TypeDateTime))
				sb.Append("datetime");
			else if (type.Equals(constants.TypeCharacter))
				sb.Append("char");
			else if (type.Equals(constants.TypeString))
				sb.Append("varchar");
			else if (type.Equals(constants.TypeText))
				sb.Append("text");

			// text and datetime carry no size. For the others the size is (Length) or
			// (Length,Decimals), so Length 10 with Decimals 2 gives decimal(10,2).
			if (!type.Equals(constants.TypeText) && !type.Equals(constants.TypeDateTime))
			{
				sb.Append(constants.BracketOpen);
				sb.Append(pColumn.DataAttr.Length);
				if (pColumn.DataAttr.Decimals  > 0)
				{
					sb.Append(constants.Comma);
					sb.Append(pColumn.DataAttr.Decimals);
				}
				sb.Append(constants.BracketClose);
			}
			return sb.ToString();
		}
	}
}
