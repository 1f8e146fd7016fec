/*
 * Declares integrity checks run against a typed schema and its tables: a full check, separate
 * schema and table checks, master data checks per table, and a test for whether a schema exists
 * for a type.
 */
using System;

namespace abstraction.tattva.sql
{
    public interface iIntegrity<TSA, TTA, TCA>
        where TSA : SchemaAttribute
        where TTA : TableAttribute
        where TCA : ColumnAttribute
    {
        void IntegrityCheck(iDbSchema<TSA, TTA, TCA> pSchema);

        void SchemaIntegrity(iDbSchema<TSA, TTA, TCA> pSchema);

        void TableIntegrity(iDbSchema<TSA, TTA, TCA> pSchema);

        void MasterDataCheck(iDbTable<TCA, TTA, TSA> pTable);

        void MasterByKeyCheck(iDbTable<TCA, TTA, TSA> pTable);

        bool IsSchemaExist(Type pType);
    }
}
