/*
 * Runs the migration program end to end. PreviousYear rebuilds both year schemas and writes last
 * year's clients and rows. Run installs the test's build output in a temporary I0708 folder with a
 * DBConfig.ctx, starts the exe under mono with scripted answers on stdin, and returns its output.
 * Each test then reads cs0708 to check one outcome: clients under new ids with their rows
 * remapped, FA accounts opening at last year's closing balances, or a run that stops when cs0607
 * is missing. PreviousYear must precede Run, since the exe reads cs0607.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using abstraction.tattva.sql;
using cyraVel.Library0708;
using Xunit;
using Fa = cs_Fa.Library0708;
using Prev = cyraVel.Library;

namespace Enterprise.Tests.P007
{
    /// <summary>
    /// Runs cyraVel.Migration.exe as installed (I0708 beside the previous release's I0607) against
    /// a cs0607 that the test fills: last year's clients 101 and 102 with their rows.
    /// </summary>
    public class MigrationTests
    {
        /// <summary>
        /// These tables are copied wholesale from cs0708 into cs0607 after seeding. Any name here
        /// that Prev.cs0607 also creates would make the plain create table below fail.
        /// </summary>
        static readonly string[] sTables = { "Mst_Cly_Category", "Mst_Anx_Notes", "Mst_Partic", "Mst_Staff", "Misc_Library",
            "UserParam", "Anx_Hp_Mn", "Anx_Hp_Othr", "Anx_BP_Mn", "Anx_Bp_Dpr_Mn", "Anx_Cg_Mn", "Anx_Cg_Othr", "Anx_Ifos_Mn",
            "Anx_Notes", "Anx_Ptnr_Benf_Mn", "Anx_Tax_Pd_Ast", "Anx_UAL_Mn", "Fa_Cly_Misc", "Fa_Cly_Group", "Fa_Cly_Acc",
            "Fa_Cly_Tran_Mn", "Fa_Cly_Tran_Othr" };

        static iExecutor Exe()
        {
            DbConfig lCfg = new DbConfig();
            lCfg.DatabaseSystem = RDBMS.MySQL5;
            lCfg.Host = Db.Host; lCfg.PortNo = Db.Port; lCfg.Username = "root"; lCfg.Password = Db.Password;
            return new ExecutorFactory(lCfg).GetExecutor();
        }

        /// <summary>
        /// Last year's data: the old-shape client tables through the stand-in classes, the others
        /// written with this year's classes into cs0708 and copied over to cs0607.
        /// </summary>
        static void PreviousYear(params object[] pRows)
        {
            using (iExecutor lExe = Exe())
            {
                // Dropping both schemas gives every test empty data to start from.
                lExe.ExecuteDefine("drop schema if exists cs0607");
                lExe.ExecuteDefine("drop schema if exists cs0708");
                // The current IT and FA schemas are created first, then last year's old-shape
                // tables.
                lExe.IntegrityCheck(typeof(cs0708));
                lExe.IntegrityCheck(typeof(Fa.cs0708));
                lExe.IntegrityCheck(typeof(Prev.cs0607));
                // Foreign-key checks are off so the rows can go in without regard to order or
                // references. Client 101's Grp_Id 1 matches the group only if that group is stored
                // with id 1 in the fresh schema.
                lExe.ExecuteDefine("set foreign_key_checks=0");
                lExe.Insert(new object[] {
                    new Prev.Mst_Cly_Group { Grp_Code = "G1", Grp_Name = "Group one" },
                    new Prev.Mst_Cly_Off { Cust_Id = 101, Cust_Cd = "C1", Cust_Nm = "First", Grp_Id = 1, Status = "I" },
                    new Prev.Mst_Cly_Off { Cust_Id = 102, Cust_Cd = "C2", Cust_Nm = "Second" },
                    new Prev.Mst_Cly_Misc { Cust_Id = 101, Bst_No = "BST-1" } });
                // Rows of this year's classes land in cs0708, from where the loop below copies
                // them to cs0607.
                lExe.Insert(pRows);
                lExe.Commit();
                lExe.ExecuteDefine("set foreign_key_checks=1");    // the pooled connection keeps its session
                foreach (string lTable in sTables)
                {
                    // "like" copies the structure and the insert copies the rows, so cs0607 holds
                    // these tables in this year's shape.
                    lExe.ExecuteDefine("create table cs0607." + lTable + " like cs0708." + lTable);
                    lExe.ExecuteDefine("insert into cs0607." + lTable + " select * from cs0708." + lTable);
                }
            }
        }

        /// <summary>
        /// Installs the built exe in a fresh I0708 with a DBConfig.ctx for the test database and
        /// the previous release in I0607, runs it with pAnswers on stdin and returns its output.
        /// </summary>
        static string Run(string pAnswers)
        {
            // A Guid-named folder keeps each run separate from earlier ones.
            string lBase = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p007" + Guid.NewGuid())).FullName;
            string lHome = Directory.CreateDirectory(Path.Combine(lBase, "I0708")).FullName;
            string lBin = AppDomain.CurrentDomain.BaseDirectory;
            // Every dll and exe of the test output goes into I0708, so the exe finds its libraries
            // beside it.
            foreach (string lFile in Directory.GetFiles(lBin, "*.dll").Concat(Directory.GetFiles(lBin, "*.exe")))
                File.Copy(lFile, Path.Combine(lHome, Path.GetFileName(lFile)));
            Directory.CreateDirectory(Path.Combine(lBase, "I0607"));
            // Only cyraVel.Library.dll is placed in the sibling I0607 folder.
            File.Copy(Path.Combine(lBin, "cyraVel.Library.dll"), Path.Combine(lBase, "I0607", "cyraVel.Library.dll"));
            DbConfig lCfg = new DbConfig();
            lCfg.DatabaseSystem = RDBMS.MySQL5;
            lCfg.Host = Db.Host; lCfg.PortNo = Db.Port; lCfg.Username = "root"; lCfg.Password = Db.Password;
            MemoryStream lXml = new MemoryStream();
            DbConfig.XmlSerialize(lCfg, lXml);
            // The config is XML-serialized and then stored as base64 text.
            File.WriteAllText(Path.Combine(lHome, "DBConfig.ctx"), Convert.ToBase64String(lXml.ToArray()));

            // The path is quoted so that a temp path with spaces stays one argument.
            ProcessStartInfo lInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(lHome, "cyraVel.Migration.exe") + "\"");
            lInfo.UseShellExecute = false;
            lInfo.RedirectStandardInput = true;
            lInfo.RedirectStandardOutput = true;
            lInfo.WorkingDirectory = lHome;
            using (Process lProc = Process.Start(lInfo))
            {
                // Closing stdin after the answers means a prompt past them reads end of input
                // instead of waiting.
                lProc.StandardInput.Write(pAnswers);
                lProc.StandardInput.Close();
                // All output is read before waiting, so a full output pipe cannot stall the child
                // process.
                string lOut = lProc.StandardOutput.ReadToEnd();
                // The run gets 120 seconds, and a timeout reports the output gathered so far.
                Assert.True(lProc.WaitForExit(120000), lOut);
                return lOut;
            }
        }

        static T[] Rows<T>(iExecutor pExe, long pCustId)
        {
            // The whole table is read and filtered through reflection. T must have a long Cust_Id
            // property, or the cast fails.
            return ((T[])pExe.ExecuteSelect(typeof(T))).Where(r => (long)typeof(T).GetProperty("Cust_Id").GetValue(r, null) == pCustId).ToArray();
        }

        static long NewId(iExecutor pExe, string pCustCd)
        {
            // Single throws unless exactly one client has the file code.
            return ((Mst_Cly_Off[])pExe.ExecuteSelect(typeof(Mst_Cly_Off))).Single(c => c.Cust_Cd == pCustCd).Cust_Id;
        }

        [Fact]
        public void ItMigrationCarriesClientsAndTheirRowsUnderNewIds()
        {
            // These rows use this year's classes with last year's id 101, and reach cs0607 through
            // the table copy.
            PreviousYear(
                new Anx_Hp_Mn { Cust_Id = 101, Hp_SO = 1, Hp_Ctr = 1, Hp_Name = "Flat" },
                new Anx_BP_Mn { Cust_Id = 101, Co_Ctr = 1, Co_Name = "Shop" },
                new Anx_Ptnr_Benf_Mn { Cust_Id = 101, PCtr = 1, PCust_Id = 102, PName = "Second" },
                new Anx_Notes { Cust_Id = 101, Module = "Docs", Anx_Note = new Text("old note") },
                new Anx_Tax_Pd_Ast { Cust_Id = 101, Module = 2, P_Fix_Cd = "009Chln_AdvNxt", Ctr = 1, Rs_Tax = 700 },
                new Mst_Staff { Staff_Cd = "OLDSTF", Staff_Nm = "Old staff", Password = "x" },
                new Misc_Library { Book_Cd = "B1", Published_Yr = 2005, Book_Title = "Tax manual" });

            // Each line answers one prompt in turn. The sequence differs between the tests.
            string lOut = Run("Y\nN\nY\n\n");
            Assert.Contains("IT Migration Completed", lOut);

            using (iExecutor lExe = Exe())
            {
                long lC1 = NewId(lExe, "C1"), lC2 = NewId(lExe, "C2");
                // Both clients must get ids different from their old ones.
                Assert.True(lC1 != 101 && lC2 != 102, lOut);
                Mst_Cly_Group lGroup = ((Mst_Cly_Group[])lExe.ExecuteSelect(typeof(Mst_Cly_Group))).Single(g => g.Grp_Code == "G1");
                // The group link is remapped: C1 points at the new id of group G1.
                Assert.Equal(lGroup.Grp_Id, ((Mst_Cly_Off[])lExe.ExecuteSelect(typeof(Mst_Cly_Off))).Single(c => c.Cust_Id == lC1).Grp_Id);
                Assert.Equal("BST-1", Rows<Mst_Cly_Misc>(lExe, lC1).Single().Vat_Tin_No);
                // C2 ends up with one Mst_Cly_AO row even though none was written for it.
                Assert.Single(Rows<Mst_Cly_AO>(lExe, lC2));
                Assert.Equal("Flat", Rows<Anx_Hp_Mn>(lExe, lC1).Single().Hp_Name);
                Assert.Equal("Shop", Rows<Anx_BP_Mn>(lExe, lC1).Single().Co_Name);
                // The partner reference to old client 102 is rewritten to C2's new id.
                Assert.Equal(lC2, Rows<Anx_Ptnr_Benf_Mn>(lExe, lC1).Single().PCust_Id);
                Assert.Equal("old note", Rows<Anx_Notes>(lExe, lC1).Single().Anx_Note.TextValue);
                Anx_Tax_Pd_Ast lAdv = Rows<Anx_Tax_Pd_Ast>(lExe, lC1).Single();
                // The row stored as 009Chln_AdvNxt with module 2 comes out as 082_AdvTax with
                // module 1, and the amount of 700 is kept.
                Assert.Equal("082_AdvTax|1|700", lAdv.P_Fix_Cd + "|" + lAdv.Module + "|" + lAdv.Rs_Tax);
                // Staff and library rows, which belong to no client, are carried over as well.
                Assert.Contains(((Mst_Staff[])lExe.ExecuteSelect(typeof(Mst_Staff))), s => s.Staff_Cd == "OLDSTF");
                Assert.Contains(((Misc_Library[])lExe.ExecuteSelect(typeof(Misc_Library))), b => b.Book_Title == "Tax manual");
            }
        }

        [Fact]
        public void FaMigrationOpensTheYearAtLastYearsClosingBalances()
        {
            // Cash 1000 + fees 500 received; the profit of 500 goes to the capital account.
            PreviousYear(
                new Fa.Fa_Cly_Misc { Cust_Id = 101, Year_CN = 1, Co_Name = "First" },
                new Fa.Fa_Cly_Group { Fa_Grp_Id = 11, Cust_Id = 101, Year_CN = 1, Grp_Catgory = Fa.GroupTypes.BA, Grp_Name = "Cash" },
                new Fa.Fa_Cly_Group { Fa_Grp_Id = 12, Cust_Id = 101, Year_CN = 1, Grp_Catgory = Fa.GroupTypes.BL, Grp_Name = "Capital" },
                new Fa.Fa_Cly_Group { Fa_Grp_Id = 13, Cust_Id = 101, Year_CN = 1, Grp_Catgory = Fa.GroupTypes.TI, Grp_Name = "Income" },
                new Fa.Fa_Cly_Acc { Acc_Code = 21, Fa_Grp_Id = 11, Cust_Id = 101, Year_CN = 1, Acc_Name = "Cash", Acc_Type = Fa.AccountTypes.CSH, Opng_Bal = 1000 },
                new Fa.Fa_Cly_Acc { Acc_Code = 22, Fa_Grp_Id = 12, Cust_Id = 101, Year_CN = 1, Acc_Name = "Capital", Acc_Type = Fa.AccountTypes.CAP, Opng_Bal = -1000, Profit_Ratio = 100 },
                new Fa.Fa_Cly_Acc { Acc_Code = 23, Fa_Grp_Id = 13, Cust_Id = 101, Year_CN = 1, Acc_Name = "Fees", Opng_Bal = 0 },
                new Fa.Fa_Cly_Tran_Mn { Cust_Id = 101, Year_CN = 1, Vchr_No = 1, Vchr_Date = new DateTime(2006, 6, 1), Vchr_Total = 500 },
                new Fa.Fa_Cly_Tran_Othr { Cust_Id = 101, Year_CN = 1, Vchr_No = 1, Ctr = 1, Acc_Code = 21, Dr_Cr = 0, Amount = 500 },
                new Fa.Fa_Cly_Tran_Othr { Cust_Id = 101, Year_CN = 1, Vchr_No = 1, Ctr = 2, Acc_Code = 23, Dr_Cr = 1, Amount = 500 });

            // These answers differ from the IT test's in the second and third lines.
            string lOut = Run("Y\nY\nN\n\n");
            Assert.Contains("* * * Migration Completed", lOut);

            using (iExecutor lExe = Exe())
            {
                long lC1 = NewId(lExe, "C1");
                Assert.Single(Rows<Fa.Fa_Cly_Misc>(lExe, lC1));
                // The accounts are sorted by name, and each is shown as opening over previous
                // balance.
                string lBalances = string.Join(" ", Rows<Fa.Fa_Cly_Acc>(lExe, lC1).OrderBy(a => a.Acc_Name)
                    .Select(a => a.Acc_Name + ":" + a.Opng_Bal + "/" + a.Prvs_Bal));
                // Worked example: Cash opens at 1000 plus the 500 debit, giving 1500/1500. Fees
                // closed at -500, which is kept in Prvs_Bal, but the income account opens at 0.
                // Capital, at a 100 profit ratio, takes the 500 profit: -1000 - 500 = -1500.
                Assert.True("Capital:-1500/-1500 Cash:1500/1500 Fees:0/-500" == lBalances, lBalances + "\n" + lOut);
            }
        }

        [Fact]
        public void MissingPreviousYearSchemaStopsTheRun()
        {
            // Only cs0607 is dropped; cs0708 is left as earlier tests made it.
            using (iExecutor lExe = Exe()) lExe.ExecuteDefine("drop schema if exists cs0607");

            string lOut = Run("Y\nN\n\n");

            Assert.Contains("The Database for Previous Year does NOT Exist", lOut);
            // The run must stop before starting any migration step.
            Assert.DoesNotContain("Starting Migration", lOut);
        }
    }
}
