using System;

namespace abstraction.tattva.sql
{
	/// <summary>
	/// Comparación de condición "escuetamente" de dos columnas que se pueden usar
	/// en el WHERE SQL
	/// </summary>
	[Serializable]
	public class Join : iWhereCondition
	{
		/// <summary>
		/// Compares two columns, as in a join, rather than a column with a value.
		/// </summary>
		private iColumn mColumn1;
		private iColumn mColumn2;
		private ConditionalOperator mOperator;
		
		public Join(iColumn pColumn1, ConditionalOperator pOp, iColumn pColumn2)
		{
			mColumn1 = pColumn1;
			mColumn2 = pColumn2;
			mOperator = pOp;
		}

		/// <summary>
		/// Genera el SQL para esta expresión y lo gurada en pQuery
		/// </summary>
		/// <param name="pQuery">Querybuilder</param>
		public void Expression(QueryBuilder pQuery)
		{
			mColumn1.Expression(pQuery);
			pQuery.Builder.Append(Constants.Value.Space);
			// The operator text is looked up by the enum's integer value, so the order of
			// ConditionalOperators must match ConditionalOperator.
			pQuery.Builder.Append(Constants.Value.ConditionalOperators[(int)mOperator]);
			pQuery.Builder.Append(Constants.Value.Space);
			mColumn2.Expression(pQuery);
		}
	}
}
