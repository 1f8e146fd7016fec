/*
 * Ties a schema to its engine-specific attribute and its typed tables; its type parameters run
 * schema, table, column.
 */
namespace abstraction.tattva.sql
{
    public interface iDbSchema<TSA, TTA, TCA> : iExpression, iSchema
        where TSA : SchemaAttribute
        where TTA : TableAttribute
        where TCA : ColumnAttribute
    {
        TSA  SchemaAttr { get; }

        iDbTable<TCA, TTA, TSA>[] SchemaTables { get; }
    }
}
