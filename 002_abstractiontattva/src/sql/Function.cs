/*
 * Models SQL function calls as expressions. Function keeps its argument expressions in a list, and
 * each subclass writes its own call text into a QueryBuilder. FnUpper writes its function
 * constant, then brackets around its first argument's expression.
 */
using System;
using System.Linq;

namespace abstraction.tattva.sql
{
        [Serializable]
        public abstract class Function : iTypeExpression
        {
                protected TypeExpressions mClauses = new TypeExpressions();

                /// <summary>
                /// The required clause becomes Parameters[0], which ExpressionType, ExprName and
                /// FnUpper all read.
                /// </summary>
                protected Function(iTypeExpression pClause)
                {
                        Utilities.CheckNullArgument(pClause, "pClause");

                        mClauses.Add(pClause);
                }

                public TypeExpressions Parameters
                {
                        get
                        {
                                return mClauses;
                        }
                }

                public abstract void Expression(QueryBuilder pQuery);

                /// <summary>
                /// Defaults to the first argument's type; FnUpper overrides it to report a string
                /// whatever its argument is.
                /// </summary>
                public virtual Type ExpressionType
                {
                        get
                        {
                                return mClauses[0].ExpressionType;
                        }
                }

                public virtual string ExprName
                {
                        get
                        {
                                return mClauses[0].ExprName;
                        }
                }

        }

        [Serializable]
        public class FnUpper : Function
        {
                public FnUpper(iTypeExpression pClause) : base(pClause) { }

                public override void Expression(QueryBuilder pQuery)
                {
                        pQuery.Builder.Append(Constants.Value.FnUpper);
                        pQuery.Builder.Append(Constants.Value.BracketOpen);
                        // The argument writes itself in place, so a Literal argument adds a query
                        // parameter here rather than inline text.
                        Parameters[0].Expression(pQuery);
                        pQuery.Builder.Append(Constants.Value.BracketClose);
                }

                public override Type ExpressionType
                {
                        get
                        {
                                return Constants.Value.TypeString;
                        }
                }
        }
}
