/*
 * Adds to a column its engine-specific column attribute and its owning typed table, linked through
 * three attribute type parameters.
 */
namespace abstraction.tattva.sql
{
    public interface iDbColumn<TCA, TTA, TSA> : iColumn
        where TCA : ColumnAttribute
        where TTA : TableAttribute
        where TSA : SchemaAttribute
    {
        TCA      DbColumnAttr { get; }

        iDbTable<TCA, TTA, TSA> DbTable { get; }

    }
}
