/*
 * Checks that IntegrityCheck on cs0708 builds the year schema with its initial parameter, staff
 * and licence rows, and that a second run changes nothing. Counts folds all of this into one
 * slash-separated string, so the two runs can be compared in a single equality. Exe and Schema are
 * internal so that other tests reuse them.
 */
using System;
using abstraction.tattva.sql;
using cyraVel.Library0708;
using Xunit;

namespace Enterprise.Tests.P006
{
    public class SchemaTests
    {
        internal static iExecutor Exe()
        {
            DbConfig lCfg = new DbConfig();
            lCfg.DatabaseSystem = RDBMS.MySQL5;
            lCfg.Host = Db.Host; lCfg.PortNo = Db.Port; lCfg.Username = "root"; lCfg.Password = Db.Password;
            return new ExecutorFactory(lCfg).GetExecutor();
        }

        /// <summary>Creates cs0708 once for the tests that need it.</summary>
        internal static void Schema()
        {
            // The commit keeps the initial rows that IntegrityCheck writes.
            using (iExecutor lExe = Exe()) { lExe.IntegrityCheck(typeof(cs0708)); lExe.Commit(); }
        }

        static string Counts(iExecutor pExe)
        {
            // The fields are: table count, parameter rows, staff rows, the dblicense Count values,
            // and an MD5 over each column's name, type, nullability and key. The ORDER BY keeps
            // the fingerprint stable between runs.
            return Convert.ToString(pExe.ExecuteSelect(
                "SELECT CONCAT((SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA='cs0708'),'/'," +
                "(SELECT COUNT(*) FROM cs0708.parameter),'/',(SELECT COUNT(*) FROM cs0708.mst_staff),'/'," +
                "(SELECT GROUP_CONCAT(Count) FROM cs0708.dblicense),'/',(SELECT MD5(GROUP_CONCAT(TABLE_NAME,COLUMN_NAME,COLUMN_TYPE," +
                "IS_NULLABLE,COLUMN_KEY ORDER BY TABLE_NAME,COLUMN_NAME)) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA='cs0708'))").Rows[0][0]);
        }

        [Fact]
        public void IntegrityCheckCreatesTheYearSchemaWithItsInitialDataOnce()
        {
            Schema();
            string lFirst;
            using (iExecutor lExe = Exe())
            {
                lFirst = Counts(lExe);
                // There is one parameter row for each catalogue entry.
                Assert.Equal(MasterParams.Instance.Count + "", lFirst.Split('/')[1]);
                Assert.InRange(int.Parse(lFirst.Split('/')[3]), 0, 15);   // the trial count (15, less any starts the service made)
                Assert.Equal("ADMIN", Convert.ToString(lExe.ExecuteSelect("SELECT Staff_Cd FROM cs0708.mst_staff WHERE Staff_Id=1").Rows[0][0]).ToUpper());
            }
            // This second run works on the existing schema and must add or alter nothing.
            Schema();
            using (iExecutor lExe = Exe())
            {
                Assert.Equal(lFirst, Counts(lExe));
                foreach (System.Reflection.PropertyInfo lTable in typeof(cs0708).GetProperties())
                    lExe.ExecuteSelect(lTable.PropertyType);   // every table reads back into its class
                Assert.Equal("ADMIN", ((Mst_Staff[])lExe.ExecuteSelect(typeof(Mst_Staff)))[0].Staff_Cd);
                // a counter left at 0 is stored as 0, not as a null key
                long lId = lExe.InsertAutoIncrement(new Mst_Cly_Off { Cust_Cd = "P006", Cust_Nm = "P006" });
                Anx_Hp_Mn lHp = new Anx_Hp_Mn();
                lHp.SetKeys(lId, 1, 1);
                lExe.Insert(new object[] { lHp, new Anx_Hp_Othr { Cust_Id = lId, Hp_Ctr = 1, Hp_SO = 1, P_Fix_Cd = "02Sop" },
                    new Anx_D6a_Mn { Cust_Id = lId, P_Fix_Cd = "062_80D" } });
                // Rollback discards the client and annex rows so that later counts are unchanged.
                lExe.Rollback();
            }
        }
    }
}
