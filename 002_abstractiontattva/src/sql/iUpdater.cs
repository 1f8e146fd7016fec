namespace abstraction.tattva.sql
{
    /// <summary>
    /// A relational database UPDATE statement.
    /// </summary>
    public interface iUpdater : iInsUpdDel
    {
        /// <summary>
        /// Statement updates rows of this table matching the conditions with the set values.
        /// </summary>
        iTable        Table { get; }

        Conditions    Conditions { get; }

        iSetValues    SetValues { get; }
    }
}
