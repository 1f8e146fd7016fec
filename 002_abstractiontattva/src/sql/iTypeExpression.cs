using System;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// A relational database typed expression.
    /// </summary>
    public interface iTypeExpression : iExpression
    {
        /// <summary>
        /// Gets the type of the expression.
        /// </summary>
        Type        ExpressionType { get; }

        /// <summary>
        /// The name of the expression.
        /// </summary>
        string      ExprName { get; }
    }
}
