/*
 * Contract for anything that writes its SQL text into a query builder.
 */
namespace abstraction.tattva.sql
{
    public interface iExpression
    {
        void Expression(QueryBuilder pQuery);
    }
}
