/*
 * Implements the library's generic executor for MySQL. It opens a connection from a DbConfig and
 * runs queries through the inherited Command, mapping the rows either into a DataTable or into
 * objects of a given fill type. For inserts, updates and deletes it builds TableInsert,
 * TableUpdate or TableDelete objects over MysqlTable descriptions and passes them to
 * ExecuteInsUpdDel. For backup and restore it runs the external mysqldump and mysql programs,
 * piping their output into a stream or a stream into their input. Both fill methods execute
 * whatever text and parameters Command holds when they are called, so these must be set first, as
 * SetCommandTextParameters does.
 */
namespace abstraction.tattva.sql.mysql5
{

    using System;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Diagnostics;
    using System.Collections.Generic;
	using System.Reflection;
	using System.Data;
	using System.ComponentModel;

	using MySql.Data.MySqlClient;

    /// <summary>
    /// Executes queries over <c>MySql</c> databases.
    /// </summary>
    [System.Serializable]
    public class MysqlExecutor : Executor<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>
    {
        /// <summary>
        /// Holds the same connection that is handed to the base class. It is kept here with its
        /// MySQL type so that ExecuteSelect(string) can give it to a MySqlDataAdapter.
        /// </summary>
        protected MySqlConnection mMysqlConn;

        #region Connection

        /// <summary>
        /// Builds a connection string from host, port, user and password, with no database named,
        /// and opens the connection before returning it. A server that cannot be reached therefore
        /// throws here, and the caller receives an already open connection. For example, Host "db"
        /// and PortNo 3306 give "Persist Security Info=False;Host=db;Port=3306;user id=…". Persist
        /// Security Info=False keeps the password out of the connection's ConnectionString once it
        /// is open.
        /// </summary>
        public static MySqlConnection GetConnection(DbConfig pConfig)
        {
            string lConStr = "Persist Security Info=False;Host=" + pConfig.Host + ";Port=" + pConfig.PortNo + ";user id="
                             + pConfig.Username + ";Password=" + pConfig.Password;

            MySqlConnection lConn = new MySqlConnection(lConStr);

            lConn.Open();

            return lConn;
        }

        /// <summary>
        /// GetConnection runs before the other constructor and the base constructor. A failed
        /// connection therefore throws before any executor object exists.
        /// </summary>
        public MysqlExecutor(DbConfig pConfig) : this(GetConnection(pConfig), pConfig)
        {
        }

        #endregion

		#region Backup

        // programs that are used in case of Backup and Restore.
        private string mBackupProgram = "mysqldump.exe";
        /// <summary>
        /// These are bare file names. BackupProgName and RestoreProgName put the DatabaseHome
        /// directory in front of them.
        /// </summary>
        private string mRestoreProgram = "mysql.exe";

        #endregion

        public MysqlExecutor(MySqlConnection pConn, DbConfig pConfig) : base(pConn, pConfig)
        {
            mMysqlConn = pConn;
        }

		#region Select
        /// <summary>
        /// Sets the <c>Query</c> text with appropriate parameters 
        /// in Mysql specific manner.
        /// <returns></returns>
        /// </summary>
        public override void SetCommandTextParameters(QueryBuilder pQuery)
        {
            // Replaces the command text and clears any earlier parameters, so values from a
            // previous query are never sent with this one. Parameters are named by their
            // zero-based position, so two values become "0" and "1", and the query text must refer
            // to them by those names. A null or empty parameter list leaves the command with no
            // parameters.
            Command.CommandText = pQuery.Builder.ToString();

            Command.Parameters.Clear();
            if (pQuery.Parameters != null && pQuery.Parameters.Count > 0)
            {
                for (int lCtr = 0; lCtr < pQuery.Parameters.Count; lCtr++)
                {
                    Command.Parameters.Add(new MySqlParameter(lCtr.ToString(), pQuery.Parameters[lCtr]));
                }
            }
        }

        /// <summary>
        /// Execute the select query and return a <c>DataTable</c>
        /// <returns>DataTable.</returns>
        /// </summary>
        public override DataTable ExecuteSelect(string pQuery)
        {
            DataSet lDs = new DataSet();
            // Runs through its own adapter on mMysqlConn rather than through Command, so this
            // query sends no parameters and leaves Command's text untouched. Only the first table
            // that Fill produces is returned.
            IDataAdapter lDtAdapter = new MySqlDataAdapter(pQuery, mMysqlConn);
            lDtAdapter.Fill(lDs);
            return
                lDs.Tables[0]; // Merging is handled internally where one merged table  comes in the first collection
        }

        /// <summary>
        /// Execut the define query
        /// This query must return the number of rows affected.
        /// </summary>
        /// <param name="pQuery">Query to Execute</param>
        /// <returns>Rows affected.</returns>
        public override int ExecuteDefine(string pQuery)
        {
            Command.CommandText =
                pQuery;
            // Clears the parameters so that none left over from an earlier
            // SetCommandTextParameters call are sent with this plain text. The parameterless
            // ExecuteDefine then runs the command as it now stands.
            Command.Parameters.Clear();

            return ExecuteDefine();
        }

        /// <summary>
        /// To fill a <c>TableSelect</c>
        /// </summary>
        /// <param name="pSelect">The Selector that is used for resolving the column types</param>
        protected override DataTable FillDataTableForSelect(iSelect pSelect)
        {
            IDataReader lReader = null;
            DataTable lDataTable = null;

            try
            {
                // Columns are matched by position. Reader column i fills table column i and is
                // converted to pSelect.Columns[i].ExpressionType, so the select list must be in
                // the same order as the table that ConstructDataTable builds. Any reader columns
                // beyond the table's column count are ignored.
                lReader = Command.ExecuteReader();

                // To Construct a DataTable which is used for Filling
                lDataTable = pSelect.ConstructDataTable();

                while (lReader.Read())
                {
                    DataRow lNewRow = lDataTable.NewRow();

                    for (int lCtr = 0; lCtr < lDataTable.Columns.Count; lCtr++)
                    {
                        if (lReader.IsDBNull(lCtr))
                            lNewRow[lCtr] = DBNull.Value;
                        else
                        {
                            lNewRow[lCtr] = ConvertedType(lReader[lCtr], pSelect.Columns[lCtr].ExpressionType);
                        }
                    }
                    lDataTable.Rows.Add(lNewRow);
                }

                // Marks every added row as Unchanged, so the returned table reports no pending
                // changes.
                lDataTable.AcceptChanges();
            }
            finally
            {
                // The reader is closed even when a conversion throws, so a later command can run
                // on the same connection. Any error from Close is swallowed so that it cannot
                // replace the exception that is already propagating.
                if (lReader != null)
                    try
                    {
                        lReader.Close();
                    }
                    catch
                    {
                    }
            }
            return lDataTable;
        }


        /// <summary>
        /// To fill a <c>TableSelect</c>
        /// </summary>
        /// <param name="pSelect">The Selector that is used for resolving the column types</param>
        protected override Array FillCustomTypeForSelect(iSelect pSelect)
        {
            IDataReader lReader = null;
            ArrayList lArray = new ArrayList();
            try
            {
                lReader = Command.ExecuteReader();
                // GetConstructor(Type.EmptyTypes) finds only a public parameterless constructor,
                // so FillType needs one. GetSetMethod() likewise returns only public setters.
                ConstructorInfo lConstInfo = pSelect.FillType.GetConstructor(Type.EmptyTypes);
                // The fill type's MysqlTable description decides the column order. Reader column i
                // goes into the property of TableColumns[i], so the select list must follow that
                // order.
                MysqlTable lTable = new MysqlTable(pSelect.FillType);

                while (lReader.Read())
                {
                    object lObj = lConstInfo.Invoke(new object[0]);
                    for (int lCtr = 0; lCtr < lTable.TableColumns.Count; lCtr++)
                    {
                        iColumn lColumn = lTable.TableColumns[lCtr];
                        PropertyInfo lPropInfo = lColumn.PropertyInfo;

                        MethodInfo lSetMethod = lPropInfo.GetSetMethod();

                        // For a database NULL, the property receives the column attribute's
                        // NullValue, converted to the property type, instead of a null.
                        if (lReader.IsDBNull(lCtr))
                            lSetMethod.Invoke(lObj, new object[]{ConvertedType(lColumn.DataAttr.NullValue, lPropInfo.PropertyType)});
                        else
                        {
                            lSetMethod.Invoke(lObj, new[] { ConvertedType(lReader.GetValue(lCtr), lPropInfo.PropertyType)});
                        }
                    }
                    lArray.Add(lObj);
                }
            }
            finally
            {
                if (lReader != null)
                {
                    try
                    {
                        lReader.Close();
                    }
                    catch
                    {
                    }
                }
            }
            // ArrayList.ToArray(Type) produces an array whose element type is FillType, so a
            // caller can cast the result to FillType[].
            return lArray.ToArray(pSelect.FillType);
        }

        /// <summary>
        /// To convert <c>TypeCode</c> to its associated type.
        /// </summary>
        /// <param name="pSourceObject">Source Type as Object</param>
        /// <param name="pDestType">Destination Expression Type</param>
        /// <returns>Converted Object</returns>
        protected object ConvertedType(Object pSourceObject, Type pDestType)
        {
            // Conversion is tried in two steps. Convert.ChangeType handles IConvertible values;
            // for example, an Int64 5 bound for an int property becomes 5. If ChangeType throws
            // InvalidCastException, the destination type's TypeConverter is tried, and it is used
            // only when it can convert from the source's runtime type; a string bound for a Guid
            // takes this path. If neither step succeeds, DBNull.Value is returned. Other
            // exceptions, such as a FormatException, are not caught and pass to the caller.
            object lRetVal = System.DBNull.Value;
            try
            {
                lRetVal = Convert.ChangeType(pSourceObject, pDestType);
            }
            catch (System.InvalidCastException)
            {
                TypeConverter lConvertor = TypeDescriptor.GetConverter(pDestType);
                if (lConvertor.CanConvertFrom(pSourceObject.GetType()))
                {
                    lRetVal = lConvertor.ConvertFrom(pSourceObject);
                }
            }
            return lRetVal;
        }
		#endregion

        #region IntegrityCheck

        public override void IntegrityCheck(Type lSchemaType)
        {
            // Builds the schema description from the given type and hands it to a MysqlIntegrity
            // object that works through this executor.
            MysqlSchema lSchema = new MysqlSchema(lSchemaType);
            MysqlIntegrity lIntegrity = new MysqlIntegrity(this);
            lIntegrity.IntegrityCheck(lSchema);
		}

        #endregion

        #region DML Statements
        public override int[] Insert<T>(T[] pObjects)
        {
            // When T is object, the elements can be of different types, so the call goes to the
            // Array overload, which builds a MysqlTable for each element. Otherwise one MysqlTable
            // for T is shared by every element.
            if (typeof (T).Equals(typeof (object)))
            {
                return Insert((Array) pObjects);
            }
            List<iInsUpdDel> lInsUpdDelList = new List<iInsUpdDel>();

            MysqlTable lMysqlTable = new MysqlTable(typeof (T));
            foreach (T lObject in pObjects)
            {
                var lTableInsert = new TableInsert<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(lMysqlTable, lObject );
                lInsUpdDelList.Add(lTableInsert);
            }

            // All inserts go to ExecuteInsUpdDel in a single array, in the same order as pObjects.
            return ExecuteInsUpdDel(lInsUpdDelList.ToArray());
        }

        public override int[] Insert(Array pObjects)
        {
            List<iInsUpdDel> lInsUpdDelList = new List<iInsUpdDel>();

            foreach (object lObject in pObjects)
            {
                // Each element's table comes from its runtime type, so one array may hold objects
                // of several mapped types.
                MysqlTable lMysqlTable = new MysqlTable(lObject.GetType());
                var lTableInsert = new TableInsert<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(lMysqlTable, lObject );
                lInsUpdDelList.Add(lTableInsert);
            }

            return ExecuteInsUpdDel(lInsUpdDelList.ToArray());
        }


        public override int[] SmartInsert(Array pObjects)
        {
            List<iInsUpdDel> lInsUpdDelList = new List<iInsUpdDel>();

            // A single table, taken from the array's element type, is used for every item, so each
            // item is treated as that type.
            MysqlTable lMysqlTable = this.GetDbTable(Utilities.ArrayType(pObjects));

            foreach (object lItem in pObjects)
            {
                // An item whose key columns already hold values becomes an update. The others
                // become inserts. Inserts and updates keep their original order in the single
                // batch.
                if (lMysqlTable.KeyColumnsHaveValue(lItem))
                {
                    iUpdater lUpdater =
                        new TableUpdate< MysqlSchemaAttribute, MysqlTableAttribute,MysqlColumnAttribute>(lMysqlTable, null,lItem);
                    lInsUpdDelList.Add(lUpdater);
                }
                else
                {
                    iInsUpdDel lInserter = new TableInsert<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(lMysqlTable, lItem);
                    lInsUpdDelList.Add(lInserter);
                }
            }

            return ExecuteInsUpdDel(lInsUpdDelList.ToArray());
        }

        public override int[] Delete(Array pObjects)
        {
            List<iInsUpdDel> lInsUpdDelList = new List<iInsUpdDel>();

            foreach (object lObject in pObjects)
            {
                // The table comes from each element's runtime type, as in Insert(Array).
                MysqlTable lMysqlTable = new MysqlTable(lObject.GetType());
                var lTableDelete = new TableDelete<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(lMysqlTable, lObject );
                lInsUpdDelList.Add(lTableDelete);
            }

            return ExecuteInsUpdDel(lInsUpdDelList.ToArray());
        }

        public override int[] Update(Array pObjects)
        {
            List<iInsUpdDel> lInsUpdDelList = new List<iInsUpdDel>();

            foreach (object lObject in pObjects)
            {
                MysqlTable lMysqlTable = new MysqlTable(lObject.GetType());
                // No old object is given here, so the update is built from the current object
                // alone.
                var lTableUpdate = new TableUpdate<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(lMysqlTable, null, lObject );
                lInsUpdDelList.Add(lTableUpdate);
            }

            return ExecuteInsUpdDel(lInsUpdDelList.ToArray());
        }

        public override int[] Update<T>(T[] pObjects)
        {
            // As in Insert<T>, an object element type falls back to the per-element Array
            // overload.
            if (typeof (T).Equals(typeof (object)))
            {
                return Update((Array) pObjects);
            }
            List<iInsUpdDel> lInsUpdDelList = new List<iInsUpdDel>();

            MysqlTable lMysqlTable = new MysqlTable(typeof (T));
            foreach (T lObject in pObjects)
            {
                var lTableUpdate = new TableUpdate<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(lMysqlTable, null, lObject);
                lInsUpdDelList.Add(lTableUpdate);
            }

            return ExecuteInsUpdDel(lInsUpdDelList.ToArray());
        }

        public override int Update(Type pType, object pOldObj, object pNewObj)
        {
            // Unlike the other Update overloads, this one passes both the old object and the new
            // one to TableUpdate.
            var lTableUpdate = new TableUpdate<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(new MysqlTable(pType), pOldObj, pNewObj);
            return ExecuteInsUpdDel(lTableUpdate);
        }

        public override long InsertAutoIncrement(object pObject)
        {
            // Insert<object> goes through the Array overload, so the table comes from the object's
            // runtime type.
            Insert<object>(new object[] { pObject });

			// MySQL keeps LAST_INSERT_ID per connection. The query must therefore run on this same
			// connection right after the insert, before any other insert is made on it.
			QueryBuilder lQuery = new QueryBuilder();
            lQuery.Builder.Append(AutoIncrQuery);
            // This also clears the parameters left from the insert, so the scalar query runs bare.
            this.SetCommandTextParameters(lQuery);

            object lLastInsertId =
                Command.ExecuteScalar();

            // An id above Int32.MaxValue makes Convert.ToInt32 throw OverflowException, even
            // though the method returns long.
            int lId =
                Convert.ToInt32(lLastInsertId);

            return lId;
        }

        const string AutoIncrQuery = "SELECT LAST_INSERT_ID()";
        #endregion

        #region Inserters Deleters Updaters and Selectors

        public override iTable GetTable(Type pType)
        {
            return GetDbTable(pType);
        }

        /// <summary>
        /// Creates a fresh MysqlTable description on every call; nothing is cached.
        /// </summary>
        public MysqlTable GetDbTable(Type pType)
        {
            return new MysqlTable(pType);
        }

        public override iSelect GetSelector(Type pType)
        {
            // A null type gives an empty TableSelect. Its type arguments are in column, table,
            // schema order, the reverse of the other generic types in this file.
            if (pType == null)
            {
                return new TableSelect<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute>();
            }

            return new MysqlTable(pType).Selector();
        }

        public override Array ExecuteSelect(Type pType)
        {
            // The inherited ExecuteSelect runs the type's selector, and its result is cast to
            // Array.
            return (Array) base.ExecuteSelect(this.GetSelector(pType));
        }

        public override iDelete GetDeletor(Type pType)
        {
            // Built from the type alone, with no object bound, unlike the overload below, which
            // binds pObject.
            return new TableDelete<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(new MysqlTable(pType));
        }

        public override iDelete GetDeletor(object pObject)
        {
            return new TableDelete<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(
                new MysqlTable(pObject.GetType()), pObject);
        }

        public override iUpdater GetUpdater(Type pType)
        {
            return new TableUpdate<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(new MysqlTable(pType));
        }
        #endregion

        #region Insert As Select
        public override int ExecuteInsert(Type pTableType, iSelect pSelect)
        {
            // Builds an INSERT … SELECT into the given table with no target column list.
            MysqlTable lMysqlTable = new MysqlTable(pTableType);
            var lInserter = new TableInsertAsSelect<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(lMysqlTable, pSelect );
            return ExecuteInsUpdDel(lInserter);
        }
		
        public override int ExecuteInsert(Type pTableType, iExpression[] pTargetCols, iSelect pSelect)
        {
            // Same as the overload above, but the rows from pSelect go into the listed target
            // columns.
            MysqlTable lMysqlTable = new MysqlTable(pTableType);
            var lInserter =
                new TableInsertAsSelect<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(lMysqlTable, pTargetCols,
                                                                                                   pSelect);
            return ExecuteInsUpdDel(lInserter);
        }

        #endregion

        #region Backup and Restore

        /// <summary>
        /// Backs up a Sql schema into the provided <c>Stream</c>.
        /// 
        /// Can take <c>Schema</c>, <c>MasterData</c>, 
        /// <c>Transaction</c>, and <c>TransactionData</c>
        /// as the backup modes.
        /// </summary>
        /// <param name="pMode">Back up mode</param>
        /// <param name="pStream">Stream in which to back up</param>
        /// <param name="pSchemaType"><c>Type</c> of the <c>Schema</c>.</param>
        public override void Backup(eBackupMode pMode, Stream pStream, Type pSchemaType)
        {
            // Tables whose MasterData is set count as master tables. All the others count as
            // transaction tables, and each mode dumps one of these groups.
            MysqlSchema lSchema = new MysqlSchema(pSchemaType);
            List<string> lMasterTables = new List<string>();
            List<string> lTransactionTables = new List<string>();

            foreach (MysqlTable lTable in lSchema.MysqlTables())
            {
                if (lTable.MasterData != null)
                {
                    lMasterTables.Add(lTable.Name);
                }
                else
                {
                    lTransactionTables.Add(lTable.Name);
                }
            }

            string lBackupProg = this.BackupProgName;
            string lBackupPerms = this.BackupProgramPerms;

            List<string> lCommands = new List<string>();

            // Schema mode makes one command for the whole database. MasterData makes one per
            // master table, and TransactionData one per transaction table. Transaction also makes
            // one per transaction table, but through the command variant that adds -d. Any other
            // mode value adds no command, so nothing is written to pStream.
            switch (pMode)
            {
                case eBackupMode.Schema:
                    lCommands.Add(GetBackupDatabaseCommand(lBackupPerms, lSchema.Name));
                    break;
                case eBackupMode.MasterData:
                    if (lMasterTables.Count > 0)
                    {
                        foreach (string lTable in lMasterTables)
                        {
                            lCommands.Add(GetBackupTablesCommand(lBackupPerms, lSchema.Name, lTable));
                        }
                    }
                    break;
                case eBackupMode.Transaction:
                    if (lTransactionTables.Count > 0)
                    {
                        foreach (string lTable in lTransactionTables)
                        {
                            lCommands.Add(GetBackupTablesCommandCreate(lBackupPerms, lSchema.Name, lTable));
                        }
                    }
                    break;
                case eBackupMode.TransactionData:
                    if (lTransactionTables.Count > 0)
                    {
                        foreach (string lTable in lTransactionTables)
                        {
                            lCommands.Add(GetBackupTablesCommand(lBackupPerms, lSchema.Name, lTable));
                        }
                    }
                    break;
            }

            Process ps = null;

            try
            {
                // The commands run one after another on the same process variable, and each
                // program's output is appended to pStream in turn.
                foreach (string lCommand in lCommands)
                {
                    ps = RunMySQLProcess(lBackupProg, lCommand, false, true);
                    // Copies standard output again after each transfer until the process has
                    // exited, so output written between two copies is not left behind.
                    do
                    {
                        Utilities.StreamTransfer(ps.StandardOutput.BaseStream, false, pStream, false);
                    } while (!ps.HasExited);
                }
            }
            catch (Exception e)
            {
                // Any failure, whether starting the program or copying its output, is wrapped in a
                // SqlException with ErrorCode.Backup.
                throw new SqlException(ErrorCode.Backup, "An error has occured while taking a backup", e);
            }
        }

        /// <summary>
        /// Whether the <c>Backup</c> can be taken or not
        /// Depends on whether the <c>MySQL</c> _backup program_
        /// is fond in the file path
        /// </summary>
        /// <returns></returns>
        public override bool CanBackup()
        {
            // File.Exists checks only the composed path and does not search PATH. With an empty
            // DatabaseHome it looks for mysqldump.exe in the current directory.
            return File.Exists(BackupProgName);
        }

        /// <summary>
        /// Whether the data can be restored or not
        /// Depends on whether the <c>MySQL</c> _restore program_
        /// is fond in the file path
        /// </summary>
        /// <returns></returns>
        public override bool CanRestore()
        {
            // Same check as CanBackup, but for the mysql program.
            return File.Exists(RestoreProgName);
        }

        /// <summary>
        /// Restores <c>Sql</c> data from the source <c>Stream</c>
        /// into already connected database.
        /// </summary>
        /// <param name="pStream">Stream from which to restore data</param>
        public override void Restore(Stream pStream)
        {
            Process ps = null;

            string lRestoreApp = this.RestoreProgName;
            try
            {
                // Only stdin is redirected. Closing it ends mysql's input, and Restore returns
                // once mysql has finished.
                ps = RunMySQLProcess(lRestoreApp, this.RestoreProgramPerms, true, false);
                // The whole source stream is copied into mysql's input before that input is
                // closed.
                Utilities.StreamTransfer(pStream, false, ps.StandardInput.BaseStream, false);
                ps.StandardInput.Close();
                ps.WaitForExit();
            }
            catch (Exception e)
            {
                // Restore failures are also reported with ErrorCode.Backup.
                throw new SqlException(ErrorCode.Backup, "An error has occured while restoring", e);
            }
        }

        Process RunMySQLProcess(string app, string prm, bool input, bool output)
        {
            // Returns the started process without waiting for it. The caller is responsible for
            // reading or writing whichever streams were redirected.
            ProcessStartInfo lPSI = new ProcessStartInfo(app,prm);
            // The password goes in the child's environment, where other users cannot read it as
            // they can its command line. As -p was, it is given only when set.
            if (!String.Empty.Equals(mDbConfig.Password))
                lPSI.EnvironmentVariables["MYSQL_PWD"] = mDbConfig.Password;
            lPSI.WindowStyle = ProcessWindowStyle.Hidden;
            lPSI.CreateNoWindow = true;
            lPSI.RedirectStandardInput = input;
            lPSI.RedirectStandardOutput = output;
            // Redirecting the streams and setting EnvironmentVariables both require
            // UseShellExecute to be false.
            lPSI.UseShellExecute = false;
            return Process.Start(lPSI);
        }

        #region MySQL Commands

        /// <summary>
        /// pPrefix is the option string from BackupProgramPerms. For example, "--port=3306 -u app"
        /// with database "shop" gives "--port=3306 -u app --add-drop-database -t -d --databases
        /// shop".
        /// </summary>
        public string GetBackupDatabaseCommand(String pPrefix, String dbname)
        {
            StringBuilder lString = new StringBuilder();
            lString.Append(pPrefix);
            lString.Append(" --add-drop-database -t -d --databases ");
            lString.Append(dbname);
            return lString.ToString();
        }

        /// <summary>
        /// For example, a prefix "--port=3306 -u app", database "shop" and table "orders" give
        /// "--port=3306 -u app --opt -c -F -f -v -B shop --tables orders".
        /// </summary>
        public string GetBackupTablesCommand(String pPrefix, String dbname, String tables)
        {
            StringBuilder lString = new StringBuilder();

            lString.Append(pPrefix);
            lString.Append(" --opt -c -F -f -v -B ");
            lString.Append(dbname);
            lString.Append(" --tables ");
            lString.Append(tables);

            return lString.ToString();
        }

        /// <summary>
        /// Differs from GetBackupTablesCommand only by -d, which makes mysqldump leave out the
        /// table rows.
        /// </summary>
        public string GetBackupTablesCommandCreate(String pPrefix, String dbname, String tables)
        {
            StringBuilder lString = new StringBuilder();

            lString.Append(pPrefix);
            lString.Append(" --opt -c -d -F -f -v -B ");
            lString.Append(dbname);
            lString.Append(" --tables ");
            lString.Append(tables);
            return lString.ToString();
        }

        #endregion

        #region Parameters

        string BackupProgName
        {
            get
            {
                StringBuilder lProgramName = new StringBuilder();

                // A separator is appended only when DatabaseHome lacks one at its end. For
                // example, "C:\mysql\bin" on Windows gives "C:\mysql\bin\mysqldump.exe", and a
                // trailing separator is not doubled. An empty DatabaseHome leaves just the bare
                // program name.
                if (mDbConfig.DatabaseHome.Length > 0)
                {
                    lProgramName.Append(mDbConfig.DatabaseHome);
                    if (!mDbConfig.DatabaseHome.EndsWith(Path.DirectorySeparatorChar + ""))
                    {
                        lProgramName.Append(Path.DirectorySeparatorChar);
                    }
                }
                lProgramName.Append(mBackupProgram);

                return lProgramName.ToString();
            }
        }

        string BackupProgramPerms
        {
            get
            {
                StringBuilder lPerms = new StringBuilder();

                // setting the host if the DbConfig is remote

                if (!mDbConfig.Host.Equals(String.Empty))
                {
                    lPerms.Append("--host=" + mDbConfig.Host + " ");
                }

                // For example, host "localhost", port 3306 and user "app" give "--host=localhost
                // --port=3306 -u app". The password is not among them: RunMySQLProcess passes it.
                lPerms.Append("--port=" + mDbConfig.PortNo + " ");

                // Appending the user name
                if (!String.Empty.Equals(mDbConfig.Username))
                {
                    lPerms.Append("-u " + mDbConfig.Username);
                }
                return lPerms.ToString();
            }
        }

        string RestoreProgName
        {
            get
            {
                StringBuilder lProgramName = new StringBuilder();

                // Builds the path to mysql.exe with the same rules as BackupProgName.
                if (mDbConfig.DatabaseHome.Length > 0)
                {
                    lProgramName.Append(mDbConfig.DatabaseHome);
                    if (!mDbConfig.DatabaseHome.EndsWith(Path.DirectorySeparatorChar + ""))
                    {
                        lProgramName.Append(Path.DirectorySeparatorChar);
                    }
                }
                lProgramName.Append(mRestoreProgram);

                return lProgramName.ToString();
            }
        }

        /// <summary>
        /// Produces the same options as BackupProgramPerms and names no database. The restored
        /// input must therefore select its database itself, as dumps made with --databases or -B
        /// do.
        /// </summary>
        string RestoreProgramPerms
        {
            get
            {
                StringBuilder lPerms = new StringBuilder();

                // setting the host if the DbConfig is remote

                if (!mDbConfig.Host.Equals(String.Empty))
                {
                    lPerms.Append("--host=" + mDbConfig.Host + " ");
                }

                lPerms.Append("--port=" + mDbConfig.PortNo + " ");

                // Appending the user name
                if (!String.Empty.Equals(mDbConfig.Username))
                {
                    lPerms.Append("-u " + mDbConfig.Username);
                }
                return lPerms.ToString();
            }
        }
        #endregion
        #endregion
    }
}
