/*
 * Collects column and value pairs for an UPDATE's SET part and writes them as SQL.
 */
namespace abstraction.tattva.sql
{
    public interface iSetValues : iExpression
    {
        #region public methods

        void Add(iColumn pColumn, object pValue);

        #endregion public methods

    }
}
