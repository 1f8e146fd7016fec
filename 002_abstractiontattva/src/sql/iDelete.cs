namespace abstraction.tattva.sql
{
    /// <summary>
    /// A relational database DELETE statement.
    /// </summary>
    public interface iDelete : iInsUpdDel
    {
        /// <summary>
        /// Statement deletes from this table the rows matching the conditions.
        /// </summary>
        iTable        Table { get; }

        Conditions    Conditions { get; }
    }
}
