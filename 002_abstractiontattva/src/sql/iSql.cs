using System;

namespace abstraction.tattva.sql
{
    public interface iSql : iExpression
    {
        TypeExpressions Columns { get; }
        Expressions Sort { get; }
        Conditions Conditions { get; }
    }
    
    /// <summary>
    /// A condition that can stand in a WHERE clause.
    /// </summary>
    public interface iWhereCondition : iExpression { }

    /// <summary>
    /// An INSERT, UPDATE or DELETE statement.
    /// </summary>
    public interface iInsUpdDel : iExpression { }

    /// <summary>
    /// A data definition (DDL) statement.
    /// </summary>
    public interface iDefine : iExpression { }

    /// <summary>
    /// A column assignment in the SET list of an UPDATE.
    /// </summary>
    public interface iSetValue : iExpression { }
}
