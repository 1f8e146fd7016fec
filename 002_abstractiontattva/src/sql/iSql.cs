using System;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Anything that can write itself into a QueryBuilder.
    /// </summary>
    public interface iExpression
    {
        void Expression(QueryBuilder pQuery);
    }

    public interface iSql : iExpression
    {
        TypeExpressions Columns { get; }
        Expressions Sort { get; }
        Conditions Conditions { get; }
    }
    
    /// <summary>
    /// A query that can be read into rows; FillType is the record type, or null.
    /// </summary>
    public interface iSelect : iSql
    {
        bool Distinct { get; set; }
        Type FillType { get; }
    }
}
