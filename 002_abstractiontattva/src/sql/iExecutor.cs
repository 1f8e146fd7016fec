using System;
using System.Data;
using System.IO;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// RDBMS query executor.
    /// </summary>
    public interface iExecutor : IDisposable
    {
        #region public properties

        /// <summary>
        /// Shared by all statements of this executor, inside one transaction until Commit or
        /// Rollback.
        /// </summary>
        IDbConnection Connection { get; }

        #endregion public properties

        /// <summary>
        /// Creates an instance of the iQuery implementing type used for queries on the provided type.
        /// </summary>
        /// <param name="pType">The typeof the select query.</param>
        iSelect GetSelector(Type pType);

        /// <summary>
        /// Gets the iTable corresponding to provided Type.
        /// </summary>
        /// <param name="pType"></param>
        iTable GetTable(Type pType);

        /// <summary>
        /// Creates an instance of the IDelQuery implementing type used for deletes on the provided type.
        /// </summary>
        /// <param name="pTable"></param>
        iDelete GetDeletor(Type pTable);

        /// <summary>
        /// Creates an instance of the IDelQuery implementing type used for deletes on the provided object.
        /// </summary>
        /// <param name="pObject"></param>
        iDelete GetDeletor(object pObject);

        /// <summary>
        /// Creates an instance of the iQuery implementing type used for updates on the provided type.
        /// </summary>
        /// <param name="pType"></param>
        iUpdater GetUpdater(Type pType);

        /// <summary>
        /// Executes the provided query for fill and returns the result.
        /// </summary>
        /// <param name="pSelect"></param>
        object ExecuteSelect(iSelect pSelect);

        /// <summary>
        /// Executes the query of the table of the specific type.
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        Array ExecuteSelect(Type pType);

        /// <summary>
        /// Raw SQL, returned as an untyped table.
        /// </summary>
        DataTable ExecuteSelect(string pQuery);

        /// <summary>
        /// Executes the provided define statement.
        /// </summary>
        /// <param name="pDefine"></param>
        int ExecuteDefine(iDefine pDefine);

        int ExecuteDefine(string pQuery);

        /// <summary>
        /// Executes the provided query for the table schema.
        /// </summary>
        /// <param name="pQuery"></param>
        int ExecuteInsUpdDel(iInsUpdDel pQuery);

        /// <summary>
        /// Executes the provided queries and returns an arrays of the execution results.
        /// </summary>
        /// <param name="pQueries"></param>
        int[] ExecuteInsUpdDel(iInsUpdDel[] pQueries);

        /// <summary>
        /// INSERT ... SELECT into the table of the given type.
        /// </summary>
        int ExecuteInsert(Type pTableType, iSelect pSelect);

        int ExecuteInsert(Type pTableType, iExpression[] pTargetCols, iSelect lSelect);

        /// <summary>
        /// Commits the transaction.
        /// </summary>
        void Commit();

        /// <summary>
        /// Rolls-back the transaction.
        /// </summary>
        void Rollback();

        /// <summary>
        /// Checks that the database matches the schema class.
        /// </summary>
        void IntegrityCheck(Type pSchemaType);

        int[] SmartInsert(Array lObjects);

        int[] Insert(Array lObjects);

        int[] Insert<T>(T[] lObjects);

        /// <summary>
        /// Returns the value generated for the auto increment key.
        /// </summary>
        long InsertAutoIncrement(object pObject);

        int[] Update(Array lObjects);

        int[] Update<T>(T[] lObjects);

        /// <summary>
        /// Needs the old object to locate the row when key values change.
        /// </summary>
        int Update(Type pType, object lOldObject, object lNewObject);

        int[] Delete(Array lObjects);

        /// <summary>
        /// Check CanBackup and CanRestore first, as not every executor supports them.
        /// </summary>
        void Backup(eBackupMode pMode, Stream pStream, Type pSchemaType);
        void Restore(Stream pStream);

        bool CanBackup();
        bool CanRestore();

    }
}
