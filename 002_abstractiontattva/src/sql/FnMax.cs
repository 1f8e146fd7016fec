namespace abstraction.tattva.sql
{
    using System;
    using System.Text;

    /// <summary>
    /// MAX function.
    /// </summary>
    [Serializable]
    public class FnMax
            : Function, iTypeExpression
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="pExpr">*Expression* for which to find out the Maximum</param>
        public FnMax(iTypeExpression pExpr)
            : base(pExpr)
        {
        }

        /// <summary>
        /// Gets the *MAX* *Function* expression.
        /// </summary>
        public override void Expression(QueryBuilder pQuery)
        {
            // Renders the function name, an opening bracket, only the first parameter, and a
            // closing bracket. Any extra parameters are ignored.
            StringBuilder lBuilder = pQuery.Builder;
            lBuilder.Append(Constants.Value.FnMax);
            lBuilder.Append(Constants.Value.BracketOpen);
            Parameters[0].Expression(pQuery);
            lBuilder.Append(Constants.Value.BracketClose);
        }
    }
}
