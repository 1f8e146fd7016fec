/*
 * Extends a table's column container with a link back to its typed table.
 */
namespace abstraction.tattva.sql
{
    public interface iDbTableColumns<TCA, TTA, TSA> : iTableColumns
        where TCA : ColumnAttribute
        where TTA : TableAttribute
        where TSA : SchemaAttribute
    {
        iDbTable<TCA, TTA, TSA> DbTable { get; }
    }
}
