/*
 * Describes a column mapped from a reflected property. It gives the column's name, alias and
 * attributes, writes the column definition into a query, and checks, reads, compares and
 * parameterises the values an object holds for it.
 */
using System.Reflection;


namespace abstraction.tattva.sql
{
    public interface iColumn : iTypeExpression, iExpression
    {
        PropertyInfo PropertyInfo { get; }

        string Name { get; }

        string Alias { get; }

        DataAttribute DataAttr { get; }

        ColumnAttribute ColumnAttr { get; }

        void GetColumnDefinition(QueryBuilder pQuery);

        bool IsNullValue(object pObject);

        object SetValue(object pObject);

        void AddObjectColumnValueToParamList(object pObject, QueryBuilder pQuery);
        void AddColumnValueToParamList(object pObject, QueryBuilder pQuery);

        object GetColumnValue(object pObject);

        bool Changed(object pOldValue, object pNewValue);
    }
}
