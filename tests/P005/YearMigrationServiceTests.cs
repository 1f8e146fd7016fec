/*
 * Tests the service's year-migration calls against a live database. In the first test,
 * PreviousYear must run before anything else: it builds last year's cs0607 schema from the Prev
 * classes, clones the tables whose shape did not change from cs0708, then inserts the given rows.
 * The test then migrates one client through S.Migrate and checks the result through the service's
 * own retrieve calls. The second test creates a client this year and checks what the FA and
 * billing interfaces of the same S object export for next year. Migrated clients are always found
 * again by file code, not by their old id.
 */
using System;
using System.Linq;
using abstraction.tattva.sql;
using cs_Fa.Library0708;
using cyraVel.Library0708;
using sellaVex.Library;
using Xunit;
using Prev = cyraVel.Library;

namespace Enterprise.Tests.P005
{
    [Collection("Service")]
    public class YearMigrationServiceTests : ServiceSession
    {
        public YearMigrationServiceTests(ServiceFixture pFixture) : base(pFixture) { }

        /// <summary>
        /// Last year's schema cs0607 beside the service's cs0708 (the tables of unchanged shape copied
        /// from cs0708), with the rows given.
        /// </summary>
        static void PreviousYear(params object[] pRows)
        {
            // Each call builds its own config and executor, so the helper depends only on the Db
            // host, port and password.
            DbConfig lCfg = new DbConfig();
            lCfg.DatabaseSystem = RDBMS.MySQL5;
            lCfg.Host = Db.Host; lCfg.PortNo = Db.Port; lCfg.Username = "root"; lCfg.Password = Db.Password;
            using (iExecutor lExe = new ExecutorFactory(lCfg).GetExecutor())
            {
                // IntegrityCheck with the Prev.cs0607 type creates last year's tables in their old
                // shape. The loop then fills cs0607 with tables whose definitions are taken
                // straight from cs0708.
                lExe.IntegrityCheck(typeof(Prev.cs0607));
                // "if not exists" lets the helper run again in another test without failing on
                // tables that an earlier run left behind.
                foreach (string lTable in ("Mst_Cly_Category Anx_Hp_Mn Anx_Hp_Othr Anx_BP_Mn Anx_Bp_Dpr_Mn Anx_Ifos_Mn "
                    + "Anx_Ptnr_Benf_Mn Anx_UAL_Mn Fa_Cly_Misc Fa_Cly_Group Fa_Cly_Acc Fa_Cly_Tran_Mn Fa_Cly_Tran_Othr").Split(' '))
                    lExe.ExecuteDefine("create table if not exists cs0607." + lTable + " like cs0708." + lTable);
                // The rows are inserted only after every table they may map to exists.
                lExe.Insert(pRows);
            }
        }

        [Fact]
        public void MigrateOnePreviousYearClient()
        {
            // Every client row uses Cust_Id 9181, and the client points at group 9180 through
            // Grp_Id.
            PreviousYear(new Prev.Mst_Cly_Group { Grp_Id = 9180, Grp_Code = "YM18", Grp_Name = "Group YM18" },
                new Prev.Mst_Cly_Off { Cust_Id = 9181, Cust_Cd = "YM181", Cust_Nm = "Old client", Grp_Id = 9180 },
                new Prev.Mst_Cly_Ret { Cust_Id = 9181, R_DueDt = new DateTime(2006, 7, 31) }, new Prev.Mst_Cly_Prsnl { Cust_Id = 9181 },
                new Prev.Mst_Cly_Misc { Cust_Id = 9181, Bst_No = "BST-18" });
            // With true, the group lookup reaches the group just written to cs0607, which is where
            // YM18 exists before the migration.
            Assert.Contains(S.GroupsRetrieve(K, true).Groups, g => g.Grp_Code == "YM18");
            S.Migrate(S.ClientsRetrieve(K, true).Single(c => c.Cust_Cd == "YM181"), false);

            // After migration the client is looked up in the current year by its file code,
            // because its id there need not be 9181.
            Mst_Cly_Off lNew = S.ClientsRetrieve(K).Single(c => c.Cust_Cd == "YM181");
            // The group link is checked by code: whatever Grp_Id the migrated client got must
            // belong to the group coded YM18.
            Assert.Equal("YM18", S.GroupsRetrieve(K).Groups.Single(g => g.Grp_Id == lNew.Grp_Id).Grp_Code);
            // Last year's Bst_No is expected to arrive as this year's Vat_Tin_No.
            Assert.Equal("BST-18", S.ClientRetrieve(K, lNew.Cust_Id).ClyMisc.Vat_Tin_No);
        }

        [Fact]
        public void ExportsForNextYear()
        {
            long lId = NewClient("YM182");
            // The same S object is cast to both the FA and the billing interface.
            iEnterpriseRemoteFaServer lFa = (iEnterpriseRemoteFaServer)S;
            iEnterpriseRemoteBillingServer lByl = (iEnterpriseRemoteBillingServer)S;

            // Looking up by the old file code must give back this year's id as CustId_Old.
            Assert.Equal(lId, lFa.LastYrRetrieve(new LastYrInfo { CustCd_Old = "YM182" }).CustId_Old);
            Assert.Contains(lFa.MigrationItCmmnRetrieve(new MigrationItCmmnInfo()).Clients, c => c.Cust_Id == lId);
            // An account template is made for year 1 so that the export has accounts to carry
            // forward.
            lFa.FaClyAccTemplate(K, FaClyAccOptions.OptionsForFaAccTemplate(lId, "Client YM182", 1, true));
            MigrationItInfo lIt = lFa.MigrationItRetrieve(new[] { new MigrationItInfo { CustId_Old = lId } }).Single();
            Assert.Equal("Client YM182", lIt.ClyM_Data.Cust_Nm);
            // The exported year counter is 2, one past the template's year 1.
            Assert.Equal(2, lIt.Fa_ClyMisc.Year_CN);
            Assert.NotEmpty(lIt.Fa_ClyAcc);
            // Each year-1 account appears in the export with Year_CN 2, so the two counts must
            // match.
            Assert.Equal(lFa.FaClyAccRetrieve(K, lId, 1).MstClyAccMn.Length, lIt.Fa_ClyAcc.Count(a => a.Year_CN == 2));
            // The billing exports are checked only for being non-empty or present.
            Assert.NotEmpty(lByl.MigrationBylCmmnRetrieve(new MigrationBylCmmnInfo()).Byl_MstCo);
            Assert.NotNull(lByl.MigrationBylRetrieve(new MigrationBylInfo()).Byl_BylMn);
            Assert.NotEmpty(lFa.MigrationAllByldataRetrieve(new MigrationBylClyInfo()).Byl_MstCo);
        }
    }
}
