using System;

namespace abstraction.tattva.sql
{
	/// <summary>
	/// Relational database operators.
	/// </summary>
    [Serializable]
	public enum ConditionalOperator
	{
		/// <summary>
		/// =
		/// </summary>
		EQ,
		/// <summary>
		/// !=
		/// </summary>
		NE,
		/// <summary>
		/// >
		/// </summary>
		GT,
		/// <summary>
		/// &lt;
		/// </summary>
		LT,
		/// <summary>
		/// &gt;=
		/// </summary>
		GE,
		/// <summary>
		/// &lt;=
		/// </summary>
		LE,
		/// <summary>
		/// in
		/// </summary>
		IN,
		/// <summary>
		/// like
		/// </summary>
		LK,
		/// <summary>
		/// is
		/// </summary>
		IS,
		/// <summary>
		/// is not
		/// </summary>
		NL,
		/// <summary>
		/// not in
		/// </summary>
		NI,
		/// <summary>
		/// Long names of the operators above.
		/// </summary>
		Equal = EQ, NotEqual = NE, GreaterThan = GT, LessThan = LT, GreaterThanEqualTo = GE, LessThanEqualTo = LE,
		In = IN, Like = LK, Is = IS, NotLike = NL, NotIn = NI,
	}

    /// <summary>
    /// Kind of change in a table alteration.
    /// </summary>
    public enum DdlType
    {
        ADD,
        MODIFY,
        DROP
    }

	/// <summary>
	/// Error codes
	/// </summary>
    [Serializable]
	public enum ErrorCode
	{
		/// <summary>
		/// Not a db schema
		/// </summary>
        NotASchema,
		/// <summary>
		/// Multiple schema with same name
		/// </summary>
        MultipleSchemaSameName,
		/// <summary>
		/// Not a table
		/// </summary>
        NotATable,
		/// <summary>
		/// Type hasn't defined data attribute
		/// </summary>
        DataAttributeNotDefined,
		/// <summary>
		/// Not a column (probably a column in a anonymous type)
		/// </summary>
        NotAColumn,
		/// <summary>
		/// Not a view
		/// </summary>
        NotAView,
		/// <summary>
		/// Not same reference
		/// </summary>
        RefMismatch,
		/// <summary>
		/// Different types
		/// </summary>
        DiffTypes,
		/// <summary>
		/// SQL exception
		/// </summary>
        SqlException,
		/// <summary>
		/// Wrapped system exception
		/// </summary>
        SystemExcWrapper,
		/// <summary>
		/// Database down
		/// </summary>
        DatabaseDown,
        /// <summary>
        /// No database defined
        /// </summary>
        NoDatabaseDefined,
        /// <summary>
        /// An error happened during the backup process
        /// </summary>
        Backup,
        /// <summary>
        /// not managed error
        /// </summary>
        UnknownError,
        /// <summary>
        /// The database could not be created
        /// </summary>
        CanNotCreateDatabase,
        /// <summary>
        /// The database server could not be reached
        /// </summary>
        CanNotConnectToDatabase = DatabaseDown
	}

	/// <summary>
	/// Relational database logical operator
	/// </summary>
    [Serializable]
    public enum LogicalOperator
	{
		/// <summary>
		/// Values double as indexes into the SQL operator text table, so new members must be
		/// appended and the order kept.
		/// </summary>
		AND,
		OR,
		NOT
	}

	/// <summary>
	/// Relational database management systems.
	/// </summary>
    [Serializable]
    public enum RDBMS
	{
		/// <summary>
		/// MySQL5
		/// </summary>
		MySQL5
	}

	/// <summary>
	/// A reference rule.
	/// </summary>
	[Serializable]
	public enum ReferenceRule {
        /// <summary>
        /// Action on referencing rows when a referenced row is deleted or changed.
        /// </summary>
        Restrict,
        Cascade,
        SetNull,
        NoAction
	}

    /// <summary>
    /// What a backup covers; passed to iExecutor.Backup.
    /// </summary>
    [Serializable]
    public enum eBackupMode
    {
        /// <summary>
        /// a schema with all master table data
        /// </summary>
        Schema,
        /// <summary>
        /// just master data
        /// </summary>
        MasterData,
        /// <summary>
        /// all transaction data
        /// </summary>
        Transaction,
        /// <summary>
        /// a single transaction
        /// </summary>
        TransactionData
    }
}
