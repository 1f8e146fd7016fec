using System;
using System.CodeDom;
using System.Data;
using System.IO;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Holds one connection, one open transaction and one reusable command for its whole lifetime.
    /// Every statement runs inside that transaction until it is committed or rolled back.
    /// </summary>
    [Serializable()]
    public abstract class Executor<TSA, TTA, TCA> : iExecutor, IDisposable
        where TSA : SchemaAttribute
        where TTA : TableAttribute
        where TCA : ColumnAttribute
    {
        #region variable declarations.

        /// <summary>
        /// Database connection held for the lifetime of the executor
        /// </summary>
        private IDbConnection mConn;
        /// <summary>
        /// the command variable only needed for non select sql strings
        /// </summary>
        private IDbCommand mCmd;
        /// <summary>
        /// Transaction is mainly used for commiting for insert, delete, update sql strings
        /// </summary>
        private IDbTransaction mTrans;

        /// <summary>
        /// underlying database configuration
        /// </summary>
        protected DbConfig mDbConfig;

        #endregion

        #region Constructor and Init methods.
        /// <summary>
        /// initializes the Base Dao will all the database settings, connection any everything
        /// </summary>
        /// <param name="pConn">IDbConnection</param>
        /// <param name="pConfig">DbConfig</param>
        public Executor(IDbConnection pConn, DbConfig pConfig)
        {
            // The connection must already be open, since a transaction is started on it right
            // away.
            mDbConfig = pConfig;
            mConn = pConn;

            // The transaction is begun before the command so the command can be bound to it.
            this.BeginTransaction();
            this.BeginCommand();
        }

        /// <summary>
        /// dispose the connection & all the references
        /// </summary>
        public void Dispose()
        {
            // Disposing commits whatever is still pending rather than rolling it back; a caller
            // that wants the work discarded must call Rollback first.
            this.EndTransaction();
            this.EndCommand();

            // The connection is closed here, so it belongs to the executor once it has been passed
            // in.
            this.Connection.Close();
        }

        #region properties
        /// <summary>
        /// Gets the database connection held internally
        /// </summary>
        public virtual IDbConnection Connection
        {
            get { return mConn; }
        }

        /// <summary>
        /// Gets the database command held internallay by this dao
        /// </summary>
        /// <value>The database.</value>
        public virtual IDbCommand Command
        {
            get { return mCmd; }
        }

        /// <summary>
        /// Gets the transaction object held internally.
        /// </summary>
        public virtual IDbTransaction Transaction
        {
            get { return mTrans; }
        }
        #endregion

        #region Transaction management methods.

        /// <summary>
        /// begins the new transaction
        /// </summary>
        protected virtual void BeginTransaction()
        {
            // Replaces the field without disposing any earlier transaction; the command keeps the
            // old transaction until BeginCommand runs again.
            this.mTrans = mConn.BeginTransaction();
        }

        /// <summary>
        /// commits the transaction
        /// </summary>
        public virtual void Commit()
        {
            this.CommitTransaction();
        }
        /// <summary>
        /// commits the transaction
        /// </summary>
        protected virtual void CommitTransaction()
        {
            // A transaction that is already committed or rolled back throws
            // InvalidOperationException, which is swallowed. This is what lets Dispose commit
            // again after an earlier rollback.
            if (null != mTrans)
                try
                {
                    // A new transaction is begun after the commit, so later statements stay
                    // in a transaction that Rollback can undo.
                    this.mTrans.Commit();
                    this.ResetTransaction();
                }
                catch (InvalidOperationException)
                {
                }
        }
        /// <summary>
        /// Rolls back all the changes made to the database upon any transaction state change.
        /// </summary>
        public virtual void Rollback()
        {
            this.RollbackTransaction();
        }
        /// <summary>
        /// Rolls back all the changes made to the database upon any transaction state change.
        /// </summary>
        protected virtual void RollbackTransaction()
        {
            // Unlike commit, a rollback on a finished transaction is not caught and reaches the
            // caller.
            if (null != mTrans)
                this.mTrans.Rollback();
        }
        /// <summary>
        /// ends the transaction gracefully, calling dispose for the transaction object.
        /// </summary>
        protected virtual void EndTransaction()
        {
            //Final Transaction Commit needs to be done
            this.CommitTransaction();
            if (null != mTrans)
                this.mTrans.Dispose();
        }

        /// <summary>
        /// starts a new transaction.
        /// </summary>
        protected virtual void ResetTransaction()
        {
            // The earlier transaction is neither ended nor disposed first; the command is bound to
            // the new one.
            this.BeginTransaction();
            if (mCmd != null)
                mCmd.Transaction = mTrans;
        }

        #endregion

        #region commands management methods.
        /// <summary>
        /// Creates the command object from the existing connection before executing a query. 
        /// </summary>
        protected virtual void BeginCommand()
        {
            mCmd = mConn.CreateCommand();
            // The command has to carry the current transaction, since the provider needs that when
            // a transaction is open on the connection.
            mCmd.Transaction = mTrans;
        }
        /// <summary>
        /// Ends or disposes the existing command object. 
        /// </summary>
        protected virtual void EndCommand()
        {
            if (mCmd != null)
                mCmd.Dispose();
        }
        /// <summary>
        /// Ends the command using <see cref="EndCommand"/> and builds a new command using
        /// <see cref="BeginCommand"/>.
        /// </summary>
        protected virtual void ResetCommand()
        {
            // Dispose and recreate, so the new command picks up whatever transaction mTrans holds
            // at that moment.
            this.EndCommand();
            this.BeginCommand();
        }
        #endregion

        #endregion

        #region Querying Methods
        /// <summary>
        /// Adds the simple command text.
        /// </summary>
        /// <param name="pQuery">The query to be executed.</param>
        public virtual void SetCommandTextParameters(QueryBuilder pQuery)
        {
            mCmd.CommandText = pQuery.Builder.ToString();
            // Parameters from an earlier statement are cleared, because the same command object is
            // used for every query.
            mCmd.Parameters.Clear();
            if (pQuery.Parameters != null && pQuery.Parameters.Count > 0)
            {
                for (int i = 0; i < pQuery.Parameters.Count; i++)
                {
                    IDbDataParameter param = mCmd.CreateParameter();
                    param.Value = pQuery.Parameters[i];
                    // Parameter names are the positions "0", "1", … so the generated SQL must
                    // refer to parameters by index in the order they were added.
                    param.ParameterName = i.ToString();
                    mCmd.Parameters.Add(param);
                }
            }
        }

        /// <summary>
        /// Executes the select and returns the filled custom type array or a DataTable
        /// </summary>
        /// <param name="pSelect">The select.</param>
        /// <returns></returns>
        public virtual object ExecuteSelect(iSelect pSelect)
        {
            QueryBuilder lSb = new QueryBuilder();
            pSelect.Expression(lSb);
            SetCommandTextParameters(lSb);
            Object lReturn = null;
            try
            {
                // With a FillType set, rows come back as an array of that type; without one, as a
                // DataTable.
                if (pSelect.FillType != null)
                {
                    lReturn = FillCustomTypeForSelect(pSelect);
                }
                else
                {
                    lReturn = FillDataTableForSelect(pSelect);
                }
            }
            catch (Exception e)
            {
                // The failure is wrapped with the generated SQL text to help diagnosis; the
                // parameter values are not part of it.
                throw new SqlException(ErrorCode.SqlException, lSb.ToString(), e);
            }
            return lReturn;
        }

        /// <summary>
        /// Executors the select only strings and return result set as DataTable
        /// </summary>
        /// <param name="pQuery">The SQL.</param>
        /// <returns></returns>
        public abstract DataTable ExecuteSelect(string pQuery);

        /// <summary>
        /// Executors the select only strings and return result set as DataTable
        /// </summary>
        /// <param name="pSelect">The select.</param>
        /// <returns></returns>
        protected abstract DataTable FillDataTableForSelect(iSelect pSelect);

        /// <summary>
        /// Fill all the records into the <see cref="Type"/>.
        /// </summary>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        protected abstract Array FillCustomTypeForSelect(iSelect pSelect);

        /// <summary>
        /// Execute the SQL statement retriving no data
        /// </summary>
        /// <returns></returns>
        public virtual int ExecuteDefine()
        {
            // Runs whatever text the command already holds and then commits.
            return ExecuteNonQuery(true);
        }
        /// <summary>
        /// Execute the SQL statement retriving no data
        /// </summary>
        /// <param name="pQuery">The pQuery</param>
        /// <returns></returns>
        public virtual int ExecuteDefine(QueryBuilder pQuery)
        {
            SetCommandTextParameters(pQuery);
            // Schema definition commits at once, which also commits any inserts, updates or
            // deletes still pending in the same transaction.
            return ExecuteNonQuery(true);
        }
        /// <summary>
        /// Execute the SQL statement retriving no data
        /// </summary>
        /// <param name="pDefine">The definition</param>
        /// <returns></returns>
        public virtual int ExecuteDefine(iDefine pDefine)
        {
            var lQuery = new QueryBuilder();
            pDefine.Expression(lQuery);
            return this.ExecuteDefine(lQuery);
        }
        /// <summary>
        /// Execute the SQL statement retriving no data
        /// </summary>
        /// <param name="pQuery">The pQuery</param>
        /// <returns></returns>
        public abstract int ExecuteDefine(string pQuery);


        /// <summary>
        /// Executes an insert, update or delete query
        /// </summary>
        /// <param name="pQuery">The query.</param>
        /// <returns>The result.</returns>
        public virtual int ExecuteInsUpdDel(iInsUpdDel pQuery)
        {
            // A single query is sent through the array overload, so it takes the same path and the
            // result is the first count.
            return this.ExecuteInsUpdDel(new iInsUpdDel[] { pQuery })[0];
        }

        /// <summary>
        /// Executes the insert, update or delete queries
        /// </summary>
        /// <param name="pQueries">The queries.</param>
        /// <returns>The result.</returns>
        public virtual int[] ExecuteInsUpdDel(iInsUpdDel[] pQueries)
        {
            // Each query runs on its own in array order, with no commit. If one fails, the ones
            // before it stay pending in the open transaction.
            var lSuccess = new int[pQueries.Length];
            for (int i = 0; i < pQueries.Length; i++)
            {
                var lQuery = new QueryBuilder();
                pQueries[i].Expression(lQuery);
                // The return value is the provider's affected-row count for each statement.
                lSuccess[i] = this.ExecuteInsUpdDel(lQuery);
            }
            return lSuccess;
        }
        /// <summary>
        /// Executes an insert, update or delete query
        /// </summary>
        /// <param name="pQuery">The query.</param>
        /// <returns>The result.</returns>
        public virtual int ExecuteInsUpdDel(QueryBuilder pQuery)
        {
            SetCommandTextParameters(pQuery);
            // Inserts, updates and deletes are never committed here; that waits for Commit or
            // Dispose.
            return ExecuteNonQuery(false);
        }




        /// <summary>
        /// Add the group command text & executes it as Non Query
        /// </summary>
        /// <param name="pSql">The SQL.</param>
        /// <param name="pCommit">if set to <c>true</c> commits the effect.</param>
        /// <returns>
        /// The success count.
        /// </returns>
        public virtual int ExecuteNonQuery(string pSql, bool pCommit)
        {
            // Raw SQL runs with no parameters, so old ones are cleared to keep them from going to
            // the provider.
            mCmd.Parameters.Clear();

            mCmd.CommandText = pSql;
            int lSuccess = ExecuteNonQuery(pCommit);
            return lSuccess;
        }

        /// <summary>
        /// Execute the Database change
        /// </summary>
        /// <returns>result</returns>
        protected virtual int ExecuteNonQuery(bool pCommit)
        {
            // Any failure is thrown before the commit, so a failed statement with pCommit true
            // leaves the transaction uncommitted.
            int lSuccess = this.ExecuteNonQuery();
            if (pCommit)
            {
                CommitTransaction();
            }
            return lSuccess;
        }

        /// <summary>
        /// Execute the Database change
        /// </summary>
        /// <returns>result</returns>
        protected virtual int ExecuteNonQuery()
        {
            try
            {
                return mCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The error carries the command text, so a failure can be traced back to the
                // statement that caused it.
                throw new SqlException(ErrorCode.SqlException, mCmd.CommandText, e);
            }
        }


        #endregion

        #region Insert Execution Methods

        /// <summary>
        /// Insert multiple records under transaction
        /// </summary>
        /// <param name="lObjects"></param>
        /// <returns></returns>
        public abstract int[] Insert(Array lObjects);
        public abstract int[] Insert<T>(T[] lObjects);

        public abstract int[] SmartInsert(Array pObjects);

        /// <summary>
        /// Insert Auto Increment Return the value
        /// </summary>
        /// <param name="pObject"></param>
        /// <returns></returns>
        public abstract long InsertAutoIncrement(Object pObject);

        #endregion

        #region Update Execution Methods

        /// <summary>
        /// Update multiple records under transaction
        /// </summary>
        /// <param name="lObjects"></param>
        /// <returns></returns>
        public abstract int[] Update(Array lObjects);
        /// <summary>
        /// Update multiple records under transaction
        /// </summary>
        /// <param name="lObjects"></param>
        /// <returns></returns>
        public abstract int[] Update<T>(T[] lObjects);
        /// <summary>
        /// Update the records with the ID
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="pOldObj"></param>
        /// <param name="pNewObj"></param>
        /// <returns></returns>
        public abstract int Update(Type pType, Object pOldObj, Object pNewObj);

        #endregion

        #region Delete Execution Methods

        /// <summary>
        /// Delete multiple records under transaction
        /// </summary>
        /// <param name="lObjects"></param>
        /// <returns></returns>
        public abstract int[] Delete(Array lObjects);

        #endregion

        #region Sell Query Execution Methods

        /// <summary>
        /// Exeuecte Insert Select Query
        /// </summary>
        /// <param name="pTableType"></param>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public abstract int ExecuteInsert(Type pTableType, iSelect pSelect);
        /// <summary>
        /// Execute Insert Select Query
        /// </summary>
        /// <param name="pTableType"></param>
        /// <param name="pTargetCols"></param>
        /// <param name="pSelect"></param>
        /// <returns></returns>
        public abstract int ExecuteInsert(Type pTableType, iExpression[] pTargetCols, iSelect pSelect);

        #endregion

        #region Integrity Check/Optimize
        /// <summary>
        /// Executes the Integrity Check
        /// </summary>
        /// <param name="lSchemaType"></param>
        public abstract void IntegrityCheck(Type lSchemaType);

        /// <summary>
        /// Gets the selector for the type
        /// </summary>
        /// <param name="pType"></param>      
        public abstract iSelect GetSelector(Type pType);
        #endregion

        #region Table Related
        public abstract iTable GetTable(Type pType);
        public abstract iUpdater GetUpdater(Type pType);
        public abstract Array ExecuteSelect(Type pType);
        #endregion

        #region Get Deletor
        /// <summary>
        /// Get Deletor by Type
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public abstract iDelete GetDeletor(Type pType);
        /// <summary>
        /// Get Deletor by object
        /// </summary>
        /// <param name="pObject"></param>
        /// <returns></returns>
        public abstract iDelete GetDeletor(Object pObject);
        #endregion

        #region Backup/Restore
        public abstract void Backup(eBackupMode pMode,Stream pStream,Type pSchemaType);
        public abstract void Restore(Stream pStream);
        public abstract bool CanBackup();
        public abstract bool CanRestore();
        #endregion
    }
}
