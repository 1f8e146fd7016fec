/*
 * Describes a table mapped from a type. It exposes the name, alias, columns and foreign keys, plus
 * arrays of initial, master and master-by-key rows. It can also build a DataTable, compare two
 * objects as rows and test that an object's key columns are set.
 */
using System;
using System.Data;

namespace abstraction.tattva.sql
{
    public interface iTable : iExpression
    {
        Type        TableType { get; }

        Array       InitialData { get; }

        Array       MasterData { get; }

        Array       MasterByKey { get; }

        String      Name { get; }

        String      Alias { get; }

        /// <summary>
        /// Constructs a DataTable with the provided table.
        /// </summary>
        /// <returns></returns>
        DataTable ConstructDataTable();

        bool AreEqual(object pOldObject, object pNewObject);

        iTableColumns  TableColumns { get; }

        ReferenceConstraints ForeignKeys { get; }

        bool KeyColumnsHaveValue(object pObj);

    }
}
