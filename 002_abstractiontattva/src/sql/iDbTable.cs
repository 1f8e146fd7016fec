/*
 * Extends a table with its engine-specific attribute, owning schema and typed columns. It also
 * gets an array of primary key values taken from an object and creates a typed select builder.
 */
using System;

namespace abstraction.tattva.sql
{
    public interface iDbTable<TCA, TTA, TSA> : iTable, iExpression
        where TCA : ColumnAttribute
        where TTA : TableAttribute
        where TSA : SchemaAttribute
    {
        TTA                     TableAttr { get; }

        iDbSchema<TSA, TTA, TCA>    DbSchema { get; }

        iDbTableColumns<TCA, TTA, TSA>  DbTableColumns { get; }

        Array GetPrimaryKeyArray(object pObject);

        TableSelect<TCA, TTA, TSA>     Selector();
    }
}
