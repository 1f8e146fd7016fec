/*
 * Checks that the ORM's IntegrityCheck builds the MySQL schema described by the attributed class
 * P002Shop, and that a second run leaves the schema alone and resets only the master data. Config
 * builds the connection settings and Exe opens an executor from them. Shop runs the check on an
 * executor it disposes at once, then returns a fresh executor, so each caller starts with the
 * schema in place. The test edits cat's rows between two Shop calls. Before the second call it
 * turns on the server's general log, so the statements that call sends can be counted afterwards.
 */
using System;
using System.Data;
using System.Linq;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using Xunit;

namespace Enterprise.Tests.P002
{
    /// <summary>
    /// The queries below address this schema as p002shop and its tables as cat and item, which are
    /// the lower-case names of the classes.
    /// </summary>
    [MysqlSchema]
    public class P002Shop
    {
        public Cat Cat { get; set; }
        public Item Item { get; set; }
        public C_t C_t { get; set; }
    }

    /// <summary>"c_t" read as a LIKE pattern would match "cat" too</summary>
    [MysqlTable(typeof(P002Shop))]
    public class C_t
    {
        [MysqlPrimaryKeyColumn, Data(4)] public string Code { get; set; }
        [MysqlColumn, Data(10, NullValue = "")] public string Note { get; set; }
    }

    [MysqlTable(typeof(P002Shop))]
    public class Cat
    {
        [MysqlPrimaryKeyColumn, Data(4)] public string Code { get; set; }
        [MysqlColumn, Data(30, NullValue = "")] public string Name { get; set; }
        /// <summary>
        /// The test expects IntegrityCheck to bring cat back to exactly these two rows. It undoes
        /// an edited name, puts a deleted row back and removes a row that is not listed here.
        /// </summary>
        [MasterData] public static Cat[] Masters { get { return new[] { new Cat { Code = "A", Name = "Alpha" }, new Cat { Code = "B", Name = "Beta" } }; } }
    }

    /// <summary>
    /// InnoDB is requested here, and the test reads the engine back from information_schema.TABLES.
    /// </summary>
    [MysqlTable(typeof(P002Shop), DatabaseEngine.InnoDB)]
    public class Item
    {
        /// <summary>
        /// AutoGenerate leaves Id to the server, which is why the initial-data row below gives no
        /// Id.
        /// </summary>
        [MysqlPrimaryKeyColumn(AutoGenerate = true), Data(10, NullValue = 0L)] public long Id { get; set; }
        /// <summary>
        /// Foreign key to cat's primary key. The test finds it as the only key column of item that
        /// has a REFERENCED_TABLE_NAME.
        /// </summary>
        [MysqlReferenceColumn(typeof(Cat), ReferenceRule.Cascade, ReferenceRule.Restrict), Data(4)] public string Code { get; set; }
        [MysqlColumn, Data(30, NullValue = "")] public string Name { get; set; }
        [MysqlColumn, Data(10, Decimals = 2)] public double Price { get; set; }
        /// <summary>
        /// Initial data goes in only once: after the second IntegrityCheck, item still holds this
        /// single row.
        /// </summary>
        [InitialData] public static Item[] Start { get { return new[] { new Item { Code = "A", Name = "Apple", Price = 1.5 } }; } }
    }

    public class OrmTests
    {
        /// <summary>
        /// RowsTests, ToolsTests and ServerManagerTests reuse these connection settings.
        /// </summary>
        internal static DbConfig Config()
        {
            DbConfig lCfg = new DbConfig();
            lCfg.DatabaseSystem = RDBMS.MySQL5;
            lCfg.Host = Db.Host; lCfg.PortNo = Db.Port; lCfg.Username = "root"; lCfg.Password = Db.Password;
            return lCfg;
        }

        /// <summary>
        /// Every call opens a new executor, and the caller owns it and must dispose it.
        /// </summary>
        internal static iExecutor Exe() { return new ExecutorFactory(Config()).GetExecutor(); }

        /// <summary>
        /// Returns the first column of the first row as text. An empty result throws on Rows[0].
        /// </summary>
        static string Scalar(iExecutor pExe, string pSql) { return Convert.ToString(pExe.ExecuteSelect(pSql).Rows[0][0]); }

        /// <summary>
        /// The check runs on its own executor, which is disposed before a fresh executor is
        /// returned, so the schema work never shares the caller's executor.
        /// </summary>
        internal static iExecutor Shop()
        {
            using (iExecutor lExe = Exe()) lExe.IntegrityCheck(typeof(P002Shop));
            return Exe();
        }

        [Fact]
        public void IntegrityCheckCreatesSchemaTablesKeysAndDataThenKeepsThem()
        {
            using (iExecutor lExe = Shop())
            {
                Assert.Equal("InnoDB", Scalar(lExe, "SELECT ENGINE FROM information_schema.TABLES WHERE TABLE_SCHEMA='p002shop' AND TABLE_NAME='item'"));
                Assert.Equal("cat", Scalar(lExe, "SELECT REFERENCED_TABLE_NAME FROM information_schema.KEY_COLUMN_USAGE WHERE TABLE_SCHEMA='p002shop' AND TABLE_NAME='item' AND REFERENCED_TABLE_NAME IS NOT NULL"));
                Assert.Equal("PRIMARY", Scalar(lExe, "SELECT CONSTRAINT_NAME FROM information_schema.KEY_COLUMN_USAGE WHERE TABLE_SCHEMA='p002shop' AND TABLE_NAME='cat'"));
                Assert.Equal("Apple", ((Item[])lExe.ExecuteSelect(typeof(Item)))[0].Name);
                // These three edits (change A, delete B, add Z) are the differences the second
                // check has to undo.
                lExe.ExecuteDefine("UPDATE p002shop.cat SET Name='x' WHERE Code='A'");
                lExe.ExecuteDefine("DELETE FROM p002shop.cat WHERE Code='B'");
                lExe.ExecuteDefine("INSERT INTO p002shop.cat VALUES ('Z','Zed')");
                // From here on the server writes every statement to mysql.general_log. That lets
                // the statements of the next Shop call be counted.
                lExe.ExecuteDefine("SET GLOBAL log_output='TABLE', GLOBAL general_log=1");
            }
            using (iExecutor lExe = Shop())
            {
                Cat[] lCats = (Cat[])lExe.ExecuteSelect(typeof(Cat));
                // The master rows are back as declared: A has its name again, B is back and Z is
                // gone.
                Assert.Equal("A:Alpha B:Beta", string.Join(" ", lCats.OrderBy(c => c.Code).Select(c => c.Code + ":" + c.Name)));
                Assert.Single((Item[])lExe.ExecuteSelect(typeof(Item)));
                // Logging stops before the counts are taken, so the counting queries do not log
                // themselves.
                lExe.ExecuteDefine("SET GLOBAL general_log=0");
                // No ALTER or CREATE was sent, so the existing schema was left as it was.
                Assert.Equal("0", Scalar(lExe, "SELECT COUNT(*) FROM mysql.general_log WHERE argument LIKE 'ALTER%' OR argument LIKE 'CREATE%'"));
                // Exactly three data statements were sent, one for each edit undone.
                Assert.Equal("3", Scalar(lExe, "SELECT COUNT(*) FROM mysql.general_log WHERE argument LIKE 'UPDATE%' OR argument LIKE 'INSERT%' OR argument LIKE 'DELETE%'"));
            }
        }
    }
}
