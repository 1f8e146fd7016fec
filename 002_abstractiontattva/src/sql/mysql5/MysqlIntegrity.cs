/*
 * Brings a MySQL database in line with a schema description, through the one executor it is given.
 * IntegrityCheck first makes sure the schema exists, then walks each table of it. A table missing
 * from the TABLES lookup is created and given any initial data, while an existing one has its
 * columns integrated by ColumnStructures. Both kinds then go through the two master-data passes.
 * These read the current rows, compare them with the described rows by primary key, and hand the
 * resulting inserts, updates and deletes to the executor as one batch per pass.
 */
using System;
using System.Collections;
using System.Data;

namespace abstraction.tattva.sql.mysql5
{
    /// <summary>
    /// Integrity checker for Mysql Db
    /// </summary>
    [Serializable()]
    public class MysqlIntegrity : iIntegrity<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>
    {
        /// <summary>
        /// Mysql Executor
        /// </summary>
        private MysqlExecutor mExe;

        /// <summary>
        /// The constructor that gets the Mysql Executor
        /// </summary>
        /// <param name="pExe"></param>
        public MysqlIntegrity(MysqlExecutor pExe)
        {
            Utilities.CheckNullArgument(pExe, "pExe");
            // Every select and change in this class runs through this executor.
            mExe = pExe;
        }

        #region Master Data Checking


        /// <summary>
        /// Master data checking
        /// 1. Get the latest records from the table
        /// 2. If the latest data is not in the table, insert
        /// 3. If the latest data in table but with different value, update
        /// 4. If the latest data not in master data then delete them.
        /// </summary>
        /// <param name="table"></param>
        public void MasterDataCheck(iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> pTable)
        {
            // A null MasterData skips the pass; an empty but non-null one matches nothing, so
            // every current row ends up deleted.
            if (pTable.MasterData != null)
            {
                ArrayList lDeleteList = null,lInsertList =null;
                ArrayList lUpdateList = new ArrayList();

                // ExecuteSelect(iSelect) on the Executor base returns object; the cast to Array
                // relies on the selector having a FillType, in which case the executor fills a
                // custom-type array rather than a DataTable.
                Array lTableData = (Array)(this.mExe as Executor<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>).ExecuteSelect(pTable.Selector());
                ArrayList lCurrentTbl = new ArrayList(lTableData);
                // Primary-key arrays are built once per row, at the same index as the row, so the
                // nested loop below compares keys without rebuilding them.
                Array lCurrentPkTable = Array.CreateInstance(typeof(Object[]), lTableData.Length);
                for (int i = 0; i < lTableData.Length; i++)
                {
                    lCurrentPkTable.SetValue(pTable.GetPrimaryKeyArray(lTableData.GetValue(i)), i);
                }
                
                Array lMasterData = pTable.MasterData;
                ArrayList lMasterList = new ArrayList(lMasterData);

                Array lMasterPk = Array.CreateInstance(typeof(Object[]), lMasterData.Length);
                for (int i = 0; i < lMasterData.Length; i++)
                {
                    lMasterPk.SetValue(pTable.GetPrimaryKeyArray(lMasterData.GetValue(i)), i); ;
                }

                // Every master row is compared with every current row by primary key, using
                // Utilities.ArrayEquality on the key arrays.
                for (int i = 0; i < lMasterData.Length; i++)
                {
                    for (int j = 0; j < lTableData.Length; j++)
                    {
                        var lCurTblPointer = lTableData.GetValue(j);
                        var lCurMstPkPointer = (Array)lCurrentPkTable.GetValue(j);

                        var lMstPointer = lMasterData.GetValue(i);
                        var lMstPkPointer = (Array)lMasterPk.GetValue(i);

                        if (Utilities.ArrayEquality(lMstPkPointer, lCurMstPkPointer))
                        {
                            // Matched rows leave the working copies, so whatever is still in
                            // lMasterList afterwards has no current row, and whatever is still in
                            // lCurrentTbl has no master row.
                            lMasterList.Remove(lMstPointer);
                            lCurrentTbl.Remove(lCurTblPointer);

                            // A key match with differing contents becomes an update that carries
                            // both the current and the master row; identical rows produce no
                            // statement.
                            if (!pTable.AreEqual(lCurTblPointer, lMstPointer))
                            {
                                lUpdateList.Add(new TableUpdate<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(pTable, lCurTblPointer, lMstPointer));
                            }
                        }
                    }
                }

                // Example: current keys 1, 2, 3 and master keys 2, 3, 4, where row 3 differs, give
                // an update for 3, an insert for 4 and a delete for 1.
                lDeleteList = lCurrentTbl;
                lInsertList = lMasterList;

                //Insert the remaining items
                foreach (var lInsert in lInsertList)
                {
                    lUpdateList.Add(new TableInsert<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(pTable, lInsert));
                }

                //Delete the extra items
                foreach (var lDelete in lDeleteList)
                {
                    lUpdateList.Add(new TableDelete<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(pTable, lDelete));
                }

                // The batch is passed in list order: updates first, then inserts, then deletes;
                // ToArray with the iInsUpdDel type yields the typed array the executor takes.
                this.mExe.ExecuteInsUpdDel( (iInsUpdDel[]) lUpdateList.ToArray(typeof(iInsUpdDel)));
            }
        }

        /// <summary>
        /// Master data checking
        /// 1. Get the latest records from the table
        /// 2. If the latest data is not in the table, insert
        /// </summary>
        /// <param name="table"></param>
        public void MasterByKeyCheck(iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> pTable)
        {
            // Unlike MasterDataCheck, this pass only adds MasterByKey rows whose primary key is
            // absent from the table; existing rows are neither updated nor deleted, and a null
            // MasterByKey skips it.
            if (pTable.MasterByKey != null)
            {
                ArrayList lDeleteList = new ArrayList();
                ArrayList lUpdateList = new ArrayList();

                Array lTableData = (Array)(this.mExe as Executor<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>).ExecuteSelect(pTable.Selector());
                ArrayList lCurrentTbl = new ArrayList(lTableData);
                Array lCurrentPkTable = Array.CreateInstance(typeof(Object[]), lTableData.Length);
                for (int i = 0; i < lTableData.Length; i++)
                {
                    lCurrentPkTable.SetValue(pTable.GetPrimaryKeyArray(lTableData.GetValue(i)), i);
                }

                Array lMasterData = pTable.MasterByKey;
                ArrayList lMasterList = new ArrayList(lMasterData);

                Array lMasterPk = Array.CreateInstance(typeof(Object[]), lMasterData.Length);
                for (int i = 0; i < lMasterData.Length; i++)
                {
                    lMasterPk.SetValue(pTable.GetPrimaryKeyArray(lMasterData.GetValue(i)), i); ;
                }

                for (int i = 0; i < lMasterData.Length; i++)
                {
                    // isExist turns true on any key match; the scan keeps going after a match,
                    // which does not change the result.
                    bool isExist = false;
                    var lMstPointer = lMasterData.GetValue(i);
                    var lMstPkPointer = (Array)lMasterPk.GetValue(i);

                    for (int j = 0; j < lTableData.Length; j++)
                    {
                        var lCurTblPointer = lTableData.GetValue(j);
                        var lCurMstPkPointer = (Array)lCurrentPkTable.GetValue(j);

                        if (Utilities.ArrayEquality(lMstPkPointer, lCurMstPkPointer))
                        {
                            isExist = true;
                        }
                    }
                    if (!isExist)
                    {
                        // lDeleteList here collects the master rows with no current row; they are
                        // turned into inserts below.
                        lDeleteList.Add(lMstPointer);
                    }
                }

                //Insert the remaining items
                foreach (var lDelete in lDeleteList)
                {
                    lUpdateList.Add(new TableInsert<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(pTable, lDelete));
                }
                // Example: current keys 1, 2 and MasterByKey keys 2, 5 give one insert, for 5,
                // while row 1 stays.
                this.mExe.ExecuteInsUpdDel((iInsUpdDel[])lUpdateList.ToArray(typeof(iInsUpdDel)));
            }
        }
        #endregion

        #region iIntegrity Members
        /// <summary>
        /// entry point for the integrity checking
        /// </summary>
        /// <param name="pSchema"></param>
        public void IntegrityCheck(iDbSchema<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute> pSchema)
        {
            // The schema is checked before its tables, so a schema created here exists when the
            // table checks query and create tables in it.
            this.SchemaIntegrity(pSchema);
            this.TableIntegrity(pSchema);
        }

        /// <summary>
        ///  Schema Check 
        /// </summary>
        /// <param name="pSchema"></param>
        public void SchemaIntegrity(iDbSchema<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute> pSchema)
        {
            
            var lSchemaSel = SCHEMATA.QuerySchema(pSchema);
            var lSchemaList = (SCHEMATA[])(this.mExe as Executor<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>).ExecuteSelect(lSchemaSel);
            // A null or empty SCHEMATA result means the schema is absent, and it is created
            // through ExecuteDefine.
            if (lSchemaList == null || lSchemaList.Length == 0)
            {
                //Create the schema
                var lSchemaCreate = new SchemaCreate<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(pSchema);
                mExe.ExecuteDefine(lSchemaCreate);
            }
        }
        /// <summary>
        /// Checks whether the database schema exists
        /// </summary>
        /// <param name="pType"></param>
        public bool IsSchemaExist(Type pType)
        {
            var lSchema = new MysqlSchema(pType);
            var lSchemaSel = SCHEMATA.QuerySchema(lSchema);
            var lSchemaList = (SCHEMATA[])(this.mExe as Executor<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>).ExecuteSelect(lSchemaSel);
            // Only exactly one matching SCHEMATA row counts as existing; none or several return
            // false.
            return (lSchemaList != null && lSchemaList.Length ==1 ) ;
        }
        /// <summary>
        ///  Table Check, Master Data Check 
        /// </summary>
        /// <param name="pSchema"></param>
        public void TableIntegrity(iDbSchema<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute> pSchema)
        {
            foreach (var lTable in pSchema.SchemaTables)
            {
                // Each table is looked up in TABLES; a missing one is created, an existing one has
                // its columns integrated, and both master-data passes run either way, after any
                // creation and initial insert.
                var lTableCheck = TABLES.QueryTables(lTable);
                var lTblList = (TABLES[])(this.mExe as Executor<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>).ExecuteSelect(lTableCheck);
                if (lTblList == null || lTblList.Length == 0)
                {
                    CreateTable(lTable);
                }
                else
                {
                    ColumnIntegrity(lTable);
                }
                this.MasterDataCheck(lTable);
                this.MasterByKeyCheck(lTable);
            }
        }
        private void ColumnIntegrity(iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> lTable)
        {
            // Column work is handed to ColumnStructures, built on the same executor and table.
            var lColList = new ColumnStructures(this.mExe,lTable);
            lColList.IntegrateNonKeyColumns();
        }
                
        /// <summary>
        /// Create a table in the schema
        /// <param name="pTable">Table full name together with schema</param>
        /// </summary>
        protected void CreateTable(iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> pTable)
        {
            // The table is defined first, and initial data is inserted only when InitialData is
            // non-null and has rows; the int array that Insert returns is not used.
            var lTableCreate = new MysqlTableCreate(pTable);
            this.mExe.ExecuteDefine(lTableCreate);

            //Create initial data
            if (pTable.InitialData != null && pTable.InitialData.Length > 0)
            {
                this.mExe.Insert(pTable.InitialData);   
            }            
        }
        #endregion

    }
}
