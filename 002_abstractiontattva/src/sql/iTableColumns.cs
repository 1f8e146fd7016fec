namespace abstraction.tattva.sql
{
    /// <summary>
    /// A container for .Column objects
    /// </summary>
    public interface iTableColumns
    {
        /// <summary>
        /// The Column with the provided order.
        /// </summary>
        /// <param name="pIndex"></param>
        iColumn    this[int pIndex] { get; }

        /// <summary>
        /// Returns the Column with the provided name.
        /// </summary>
        /// <param name="pName"></param>
        iColumn    this[string pName] { get; }

        /// <summary>
        /// Primary key columns.
        /// </summary>
        iColumn[]  KeyColumns { get; }

        /// <summary>
        /// All columns other than key columns.
        /// </summary>
        iColumn[]  NonKeyColumns { get; }

        iColumn[]  SimpleColumns { get; }

        iTable  Table { get; }

        iColumn[]  AllColumns { get; }

        int Count { get; }
    }
}
