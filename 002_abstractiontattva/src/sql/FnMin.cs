namespace abstraction.tattva.sql
{
    using System;
    using System.Text;


    /// <summary>
    /// MIN function.
    /// </summary>
    [Serializable]
    public class FnMin
            : Function, iTypeExpression
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="pExpr">*Expression* for which to find out the Minimum</param>
        public FnMin(iTypeExpression pExpr)
            : base(pExpr)
        {
        }

        /// <summary>
        /// Gets the *MIN* *Function* expression.
        /// </summary>
        public override void Expression(QueryBuilder pQuery)
        {
            // Renders the function name, an opening bracket, only the first parameter, and a
            // closing bracket. Any extra parameters are ignored.
            Constants Val = Constants.Value;
            StringBuilder lBuilder = pQuery.Builder;
            lBuilder.Append(Val.FnMin);
            lBuilder.Append(Val.BracketOpen);
            Parameters[0].Expression(pQuery);
            lBuilder.Append(Val.BracketClose);
        }
    }
}
