using System;
[assembly: CLSCompliant(true)]
namespace abstraction.tattva.sql
{

	/// <summary>
	/// Comparación de condición "es nulo" que se pueden usar en el WHERE SQL
	/// </summary>
	[Serializable]
	public class IsNull : iWhereCondition
	{
		/// <summary>
		/// Produces "&lt;expr&gt; IS NULL".
		/// </summary>
		private iExpression mExpr;

		/// <summary>
		/// Constructor
		/// pExpr no debe ser nulo
		/// </summary>
		/// <param name="pExpr">Debe de ser una iExpression válida</param>
		public IsNull(iExpression pExpr)
		{
			Utilities.CheckNullArgument(pExpr, "pExpr");
			mExpr = pExpr;
		}
 
		/// <summary>
		/// Genera el SQL para esta condición y lo gurada en pQuery
		/// </summary>
		/// <param name="pQuery">Querybuilder</param>
		public void Expression(QueryBuilder pQuery)
		{
			mExpr.Expression(pQuery);
			pQuery.Builder.Append(Constants.Value.Space);
			// Takes the operator text from the table at the ISNULL index, followed by the NULL
			// keyword.
			pQuery.Builder.Append(Constants.Value.ConditionalOperators[(int)ConditionalOperator.Is]);
			pQuery.Builder.Append(Constants.Value.Space);
			pQuery.Builder.Append(Constants.Value.Null);
		}
	}
}
