using System;
using System.Text;

namespace abstraction.tattva.sql
{
	/// <summary>
	/// The Ms Sql Server SUBSTRING() function.
	/// </summary>
    [Serializable]
	public class FnSubstring : Function
	{
		/// <summary>
		/// Gets the inner expression.
		/// </summary>
		public iExpression mExpr;
		private int mStartIndex;
        private int mLength;

		#region constructors

		/// <summary>
		/// Creates an instance based on the provided expression and start index.
		/// </summary>
		/// <param name="pExpr">The expression to take the start index from.</param>
		/// <param name="pStartIndex">The start index.</param>
		public FnSubstring(iTypeExpression pExpr, int pStartIndex) : this(pExpr, pStartIndex, 0)
		{
		}

		/// <summary>
		/// Creates an instance based on the provided expression, start index and length.
		/// </summary>
		/// <param name="pExpr">The expression to take the value from.</param>
		/// <param name="pStartIndex">The start index.</param>
		/// <param name="pLength">Length.</param>
		public FnSubstring(iTypeExpression pExpr, int pStartIndex, int pLength) : base(pExpr)
		{
			// The expression is required because it is written inside the function call.
			Utilities.CheckNullArgument(pExpr, "pExpr");
			if (pStartIndex < 0) throw new ArgumentException("start index can not be less than zero", "pStartIndex");
			if (mLength < 0) throw new ArgumentException("length can not be less than zero", "pLength");
			mExpr = pExpr;
			mStartIndex = pStartIndex;
			mLength = pLength;
		}

		#endregion

		/// <summary>
		/// Gets the sql for substr.
		/// </summary>
		/// <param name="pBuilder"></param>
        public override void Expression(QueryBuilder pBuilder)
		{
			abstraction.tattva.sql.Constants Constants = abstraction.tattva.sql.Constants.Value;
            StringBuilder lBuilder = pBuilder.Builder;
            // Output shape: SUBSTRING(expr, start[, length]).
            lBuilder.Append(Constants.FnSubstring);
            lBuilder.Append(Constants.BracketOpen);
			mExpr.Expression(pBuilder);
            lBuilder.Append(Constants.Comma);
            lBuilder.Append(Constants.Space);
			// The start index is zero based here and the SQL one is one based: a start of 0 is
			// written as 1, a start of 4 as 5.
			lBuilder.Append(mStartIndex+1);
			// A length of 0 means "to the end": no length argument is written, giving
			// SUBSTRING(expr, 1) for the two argument constructor.
			if (mLength > 0)
			{
				lBuilder.Append(Constants.Comma);
                lBuilder.Append(Constants.Space);
				lBuilder.Append(mLength);
			}
            lBuilder.Append(Constants.BracketClose);
			
		}

		/// <summary>
		/// Gets the type of the expression. This will always return the type string.
		/// </summary>
		public override Type ExpressionType
		{
			get
			{
				return abstraction.tattva.sql.Constants.Value.TypeString;
			}
		}
	}
}
