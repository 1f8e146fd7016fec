/*
 * Runs the service as a separate process for the whole test run and drives it through a remoting
 * proxy. ServiceFixture writes the database configuration and the tool links, starts the service
 * and polls until it answers; when disposed, it stops the service and checks its log and backup.
 * ServiceCollection lets xUnit share that one fixture among the classes tagged "Service".
 * ServiceSession gives each test an ADMIN session key K on the shared proxy S and logs it out
 * afterwards, so any test that ends its session must log in again and store the new key in K.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;
using cyraVel.Library0708;
using Xunit;

namespace Enterprise.Tests.P005
{
    /// <summary>
    /// Starts the service as the README does: DBConfig.ctx written through UtilsGeneral.DbConfig in the exe's folder,
    /// DatabaseHome a folder of mysqldump.exe/mysql.exe links, then mono-service; the tests reach it by remoting.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>
        /// The proxy shared by all tests. It is usable only after the constructor's polling loop
        /// succeeds.
        /// </summary>
        public readonly iEnterpriseRemoteServer Server;
        /// <summary>
        /// The process started through bash, which exec replaces with the service itself. It is
        /// used to notice an early exit and to wait for or kill the service in Dispose.
        /// </summary>
        readonly Process mService;
        /// <summary>
        /// The folder of the service executable. The lock, log, backup and link paths are all built
        /// from it.
        /// </summary>
        readonly string mBin;

        public ServiceFixture()
        {
            // The service assembly's own location serves as the working folder for the service
            // process.
            string lBin = mBin = Path.GetDirectoryName(typeof(cyraVel.EnterpriseService0708.Server).Assembly.Location);
            string lHome = Path.Combine(lBin, "mysqlbin");
            Directory.CreateDirectory(lHome);
            // The links are given .exe names, and -f replaces any link left by an earlier run
            // instead of failing.
            foreach (string lProg in new[] { "mysqldump", "mysql" })
                Process.Start("ln", "-sf /usr/bin/" + lProg + " " + Path.Combine(lHome, lProg + ".exe")).WaitForExit();
            // WriteDbConfig runs in a second AppDomain whose ApplicationBase is the service
            // folder. DoCallBack accepts only a parameterless delegate, so the links folder is
            // passed in through SetData.
            AppDomain lDomain = AppDomain.CreateDomain("config", null, new AppDomainSetup { ApplicationBase = lBin });
            lDomain.SetData("home", lHome);
            lDomain.DoCallBack(WriteDbConfig);
            AppDomain.Unload(lDomain);
            // Leftover lock and log files from an earlier run are removed. Dispose reads the
            // process id from this lock file and searches this log for the stop message.
            File.Delete(Path.Combine(lBin, "service.lock"));
            File.Delete(Path.Combine(lBin, "cyraVel.EnterpriseService0708.log"));
            // exec makes bash replace itself with mono-service, so mService tracks the service
            // itself. --no-daemon keeps it in the foreground, and its output goes to service.out
            // in the working folder.
            mService = Process.Start(new ProcessStartInfo("bash", "-c 'exec mono-service -d:" + lBin + " --no-daemon -l:"
                + Path.Combine(lBin, "service.lock") + " cyraVel.EnterpriseService0708.exe >service.out 2>&1'") { UseShellExecute = false, WorkingDirectory = lBin });
            // Registering a channel under a name that is already taken throws, so the channel is
            // registered only when absent.
            if (ChannelServices.GetChannel("P005") == null)
                ChannelServices.RegisterChannel(new TcpClientChannel("P005", null), false);
            // GetObject only builds the proxy; nothing reaches the service until the first call
            // below.
            Server = (iEnterpriseRemoteServer)Activator.GetObject(typeof(iEnterpriseRemoteServer), "tcp://127.0.0.1:30037/CYRAVEL_ENTERPRISE_SERVICE");
            // Polls once a second. Each failed ResetAdminPwd sleeps 1000 ms, and the last
            // exception is rethrown once i exceeds 120 (on the 122nd failure) or as soon as the
            // process has exited. A successful call also restores the admin password that
            // ServiceSession logs in with.
            for (int i = 0; ; i++)
                try { Server.ResetAdminPwd(); break; }
                catch (Exception) { if (i > 120 || mService.HasExited) throw; System.Threading.Thread.Sleep(1000); }
        }

        /// <summary>
        /// Runs inside the config domain. Host, port and password come from Db, and the user is
        /// root.
        /// </summary>
        static void WriteDbConfig()
        {
            DbConfig lConfig = new DbConfig();
            lConfig.Host = Db.Host; lConfig.PortNo = Db.Port; lConfig.Username = "root"; lConfig.Password = Db.Password;
            lConfig.DatabaseHome = (string)AppDomain.CurrentDomain.GetData("home");
            UtilsGeneral.DbConfig = lConfig;
        }

        /// <summary>Stops the service as the README does; Server.Stop logs and writes the backup again.</summary>
        public void Dispose()
        {
            // The backup file name comes from a default BackupOptions. It is deleted first, so the
            // Exists check at the end proves that stopping the service wrote a new backup.
            string lBackup = Path.Combine(mBin, "Backup", new BackupOptions().mFilename);
            File.Delete(lBackup);
            // Sends kill's default signal to the process id stored in the lock file.
            Process.Start("bash", "-c 'kill $(cat " + Path.Combine(mBin, "service.lock") + ")'").WaitForExit();
            // Waits up to 120000 ms, two minutes, before forcing the process down. The log and
            // backup are checked in either case.
            if (!mService.WaitForExit(120000))
                mService.Kill();
            Assert.Contains("Stopping Server", File.ReadAllText(Path.Combine(mBin, "cyraVel.EnterpriseService0708.log")));
            Assert.True(File.Exists(lBackup));
        }
    }

    /// <summary>One service for every test class that joins this collection.</summary>
    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }

    /// <summary>A test class of the "Service" collection: logged in as ADMIN for each test, logged out after it.</summary>
    public abstract class ServiceSession : IDisposable
    {
        protected readonly iEnterpriseRemoteServer S;
        /// <summary>
        /// Not readonly: tests that end every session log in again and store the new key here, so
        /// Dispose logs out a live session.
        /// </summary>
        protected long K;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test logs in anew on the shared
        /// proxy.
        /// </summary>
        protected ServiceSession(ServiceFixture pFixture)
        {
            S = pFixture.Server;
            K = S.Login("ADMIN", "admin").SessionKey;
        }

        public void Dispose() { S.Logout(K); }

        /// <summary>
        /// Saves a minimal client in group 1 and returns the id from ClientSave. Each test passes
        /// its own code, so lookups by Cust_Cd find a single row in the shared database.
        /// </summary>
        protected long NewClient(string pCd)
        {
            Mst_Cly_Off lClient = new Mst_Cly_Off();
            lClient.Cust_Cd = pCd; lClient.Cust_Nm = "Client " + pCd; lClient.Grp_Id = 1;
            // Both due dates get the same value.
            lClient.ClyReturn.R_DueDt = lClient.ClyReturn.A_DueDt = new DateTime(2007, 7, 31);
            return S.ClientSave(K, lClient);
        }
    }

    [Collection("Service")]
    public class ServiceTests : ServiceSession
    {
        public ServiceTests(ServiceFixture pFixture) : base(pFixture) { }

        [Fact]
        public void RegisterClientChecksVersionAndLicenceIsTrial()
        {
            // The version of the referenced service assembly is accepted, and any other version
            // string throws VersionMismatchException.
            S.RegisterEnterpriseClient(typeof(cyraVel.EnterpriseService0708.Server).Assembly.GetName().Version.ToString());
            Assert.Throws<VersionMismatchException>(() => S.RegisterEnterpriseClient("0.0.0.1"));
            Assert.False(S.GetLicenseData().Valid);
        }

        [Fact]
        public void LoginSessionsAndPasswords()
        {
            // Passwords are compared exactly, so the uppercase variant fails. The correct password
            // still throws ClientCountExceededException because the session opened by the
            // constructor is live.
            Assert.Throws<AuthenticationException>(() => S.Login("ADMIN", "wrong"));
            Assert.Throws<AuthenticationException>(() => S.Login("ADMIN", "ADMIN"));
            Assert.Throws<ClientCountExceededException>(() => S.Login("ADMIN", "admin"));
            // The constructor's session is the only one open.
            LoginInfo[] lSessions = S.GetUserSessions();
            Assert.Equal(K, lSessions.Single().SessionKey);
            // PendingCount is only checked to lie between 0 and 14.
            Assert.InRange(lSessions[0].PendingCount, 0, 14);
            S.KillMySessions(K);
            // UpdatePassword succeeds only with the current password. After the change, the old
            // password and a wrong one both return false, and logging in with the wrong one still
            // throws.
            Assert.True(S.UpdatePassword("ADMIN", "admin", "new1"));
            Assert.False(S.UpdatePassword("ADMIN", "admin", "new2"));
            Assert.False(S.UpdatePassword("ADMIN", "new_", "new2"));
            Assert.Throws<AuthenticationException>(() => S.Login("ADMIN", "new_"));
            // Restores the admin password, so the re-login below and the later tests can use it.
            S.ResetAdminPwd();
            S.Logout(K);
            Assert.Empty(S.GetUserSessions());
            // Logging in again gives the base Dispose a live key to log out.
            K = S.Login("ADMIN", "admin").SessionKey;
        }

        [Fact]
        public void AuditTrailAndModuleLocks()
        {
            Session lSession = new Session();
            // The Action value marks this audit row so it can be found and checked among the
            // others.
            lSession.Tyme = DateTime.Now.Ticks; lSession.Staff_Id = 1; lSession.Action = "1P005";
            S.SessionSave(K, lSession);
            Assert.Contains(S.SessionRetrieve(K).Sessions, s => s.Action == "1P005");
            SsnDelOptions lDel = new SsnDelOptions();
            // From and to are the same tick value, so the delete is aimed at this one entry.
            lDel.mFilterFromDate = lDel.mFilterToDate = lSession.Tyme;
            S.SessionDelete(K, lDel);
            Assert.DoesNotContain(S.SessionRetrieve(K).Sessions, s => s.Action == "1P005");
            // Locks the SAL module of client 1 for this session. Index 0 is this session because
            // it is the only one open.
            S.LockModule(K, 1, new[] { eModules.SAL });
            Assert.Contains(eModules.SAL, S.GetUserSessions()[0].LockedModules);
            S.UnlockModules(K);
            Assert.Empty(S.GetUserSessions()[0].LockedModules);
        }

        [Fact]
        public void GroupsStaffAndCategories()
        {
            Mst_Cly_Group lGroup = new Mst_Cly_Group();
            // Grp_Id -1 marks a new group, and the real id is read back by group code. The staff
            // row below follows the same pattern.
            lGroup.Grp_Id = -1; lGroup.Grp_Code = "P005"; lGroup.Grp_Name = "Group P005";
            S.GroupSave(K, new GroupInfo { Groups = new[] { lGroup } });
            lGroup = S.GroupsRetrieve(K).Groups.Single(g => g.Grp_Code == "P005");
            Mst_Staff lStaff = new Mst_Staff();
            lStaff.Staff_Id = -1; lStaff.Staff_Cd = "P005"; lStaff.Staff_Nm = "Staff P005";
            S.StaffSave(K, new StaffInfo { Staffs = new[] { lStaff } });
            lStaff = S.StaffRetrieve(K).Staffs.Single(s => s.Staff_Cd == "P005");
            S.StaffDelete(K, new StaffInfo { Staffs = new[] { lStaff } });
            Assert.DoesNotContain(S.StaffRetrieve(K).Staffs, s => s.Staff_Cd == "P005");
            Mst_Cly_Category lCateg = new Mst_Cly_Category();
            lCateg.Cust_Id = NewClient("P0054"); lCateg.Grp_Id = lGroup.Grp_Id;
            S.ClyCategorySave(K, new[] { lCateg }, lGroup.Grp_Id);
            // Saving the same category twice must leave a single row.
            S.ClyCategorySave(K, new[] { lCateg }, lGroup.Grp_Id);
            Assert.Single(S.ClyCategoryRetrieveByGroup(K, lGroup.Grp_Id));
            // Deleting the group is expected to remove its categories as well.
            S.GroupDelete(K, new GroupInfo { Groups = new[] { lGroup } });
            Assert.DoesNotContain(S.GroupsRetrieve(K).Groups, g => g.Grp_Code == "P005");
            Assert.Empty(S.ClyCategoryRetrieveByGroup(K, lGroup.Grp_Id));
        }

        [Fact]
        public void ClientMaster()
        {
            long lId = NewClient("P0055");
            Mst_Cly_Off lClient = S.ClientRetrieve(K, lId);
            Assert.Equal("Client P0055", lClient.Cust_Nm);
            lClient.Cust_Nm = "Renamed";
            S.ClientUpdate(K, lClient);
            Assert.Equal("Renamed", S.ClientsRetrieve(K).Single(c => c.Cust_Id == lId).Cust_Nm);
            Mst_Cly_Gi lGi = new Mst_Cly_Gi();
            lGi.Cust_Id = lId; lGi.Gi_Code = "G1"; lGi.Ctr = 1;
            GiClyInfo lGiInfo = new GiClyInfo { GiMn = new[] { lGi } };
            S.GenInfoSave(K, lId, lGiInfo);
            // A second GenInfoSave of the same row must not add another.
            S.GenInfoSave(K, lId, lGiInfo);
            Assert.Single(S.GenInfoRetrieve(K, lId).GiMn);
            Assert.True(S.ChangeFileNo(K, lId, "P0055B"));
            // ChangeFileNo returns true for an existing client and false for an unknown id such as
            // -5.
            Assert.False(S.ChangeFileNo(K, -5, "P0055C"));
            lClient = S.ClientRetrieve(K, lId);
            lClient.Status = "L";
            // LockFileNo saves the client's status. The reads below check both the new file number
            // and the status.
            S.LockFileNo(K, lClient);
            Assert.Equal("P0055B", S.ClientRetrieve(K, lId).Cust_Cd);
            Assert.Equal("L", S.ClientRetrieve(K, lId).Status);
            S.ClientDelete(K, lClient);
            // ClientRetrieve returns null for a deleted client.
            Assert.Null(S.ClientRetrieve(K, lId));
        }

        [Fact]
        public void Masters()
        {
            Mst_Anx_Notes lNote = new Mst_Anx_Notes();
            lNote.Row_Id = -1; lNote.Anx_Module = 9; lNote.Anx_Note = "P005 note";
            // The first array is passed empty and the new note goes in the second, with Row_Id -1.
            // The particulars master uses the same call shape.
            S.MstAnxNotesSave(K, new Mst_Anx_Notes[0], new[] { lNote });
            Assert.Contains(S.MstAnxNotesRetrieve(K), n => n.Anx_Note == "P005 note");
            Mst_Partic lPartic = new Mst_Partic();
            lPartic.Row_Id = -1; lPartic.Modul_Categ = 9; lPartic.Partic_Desc = "P005 partic";
            S.MstParticSave(K, new Mst_Partic[0], new[] { lPartic });
            Assert.Contains(S.MstParticRetrieve(K), p => p.Partic_Desc == "P005 partic");
            Misc_Library lBook = new Misc_Library();
            lBook.Book_Cd = "P005"; lBook.Book_Title = "Book"; lBook.Published_Yr = 2007;
            S.LibrrySave(K, new LibrryInfo { Librry = new[] { lBook } });
            // Saving the same book twice must still leave one row for that book code. The
            // parameter and appointment saves below are checked the same way.
            S.LibrrySave(K, new LibrryInfo { Librry = new[] { lBook } });
            Assert.Equal("Book", S.LibrryRetrieve(K).Librry.Single(b => b.Book_Cd == "P005").Book_Title);
            UserParam lParam = new UserParam();
            lParam.Prm_Cd = "P005"; lParam.Prm_Value = "1";
            S.UserParamSave(K, new UserParamInfo { UserPrm = new[] { lParam } });
            S.UserParamSave(K, new UserParamInfo { UserPrm = new[] { lParam } });
            Assert.Equal("1", S.UserParamRetrieve(K).UserPrm.Single(p => p.Prm_Cd == "P005").Prm_Value);
            Misc_Appntmnt lAppt = new Misc_Appntmnt();
            lAppt.Staff_Id = 1; lAppt.A_Ctr = 1; lAppt.A_Date = DateTime.Today; lAppt.A_Purpose = "P005";
            // The staff id is given both in the row and as an argument to the call.
            S.AppntmtSave(K, 1, new AppntmtInfo { AppMn = new[] { lAppt } });
            S.AppntmtSave(K, 1, new AppntmtInfo { AppMn = new[] { lAppt } });
            Assert.Equal("P005", S.AppntmtRetrieve(K, 1).AppMn.Single(a => a.A_Purpose == "P005").A_Purpose);
        }

        [Fact]
        public void Queries()
        {
            long lId = NewClient("P0057");
            // Raw SQL runs against the cs0708 schema and looks the client up by its unique code.
            DataTable lTable = S.ExecuteSelect(K, "select Cust_Nm from cs0708.Mst_Cly_Off where Cust_Cd = 'P0057'");
            Assert.Equal("Client P0057", lTable.Rows[0][0]);
            // MysqlTable built from the Mst_Cly_Off type provides the column objects by name that
            // MisRep needs.
            MysqlTable lOff = new MysqlTable(typeof(Mst_Cly_Off));
            // The arguments are the columns to select, the where conditions and an empty third
            // column array; the filter is Cust_Id equal to the new client's id.
            lTable = S.MisRep(K, new iColumn[] { lOff.TableColumns["Cust_Nm"] },
                new iWhereCondition[] { new Condition(lOff.TableColumns["Cust_Id"], ConditionalOperator.Equal, new Literal(lId)) },
                new iColumn[0]);
            Assert.Equal("Client P0057", lTable.Rows.Cast<DataRow>().Single()[0]);
            // RetrieveAllData returns an object that has to be cast to an array of the requested
            // type. The ADMIN staff row is expected in it.
            Assert.Contains(((Mst_Staff[])S.RetrieveAllData(K, typeof(Mst_Staff))), s => s.Staff_Cd == "ADMIN");
        }

        [Fact]
        public void FilesKeptOnServer()
        {
            S.SaveFileWithServer(K, "p005.txt", new byte[] { 1, 2, 3 }, true);
            Assert.Contains(S.GetFilesSavedWithServer(K), f => f.Name == "p005.txt");
            Assert.Equal(new byte[] { 1, 2, 3 }, S.GetFileFromServer(K, "p005.txt"));
            // A name containing a parent-folder segment must be refused.
            Assert.ThrowsAny<Exception>(() => S.SaveFileWithServer(K, "../p005.txt", new byte[] { 1 }, true));
            // -1 is not a session key, so each file call must reject it.
            Assert.Throws<InvalidSessionException>(() => S.SaveFileWithServer(-1, "p005.txt", new byte[] { 9 }, true));
            Assert.Throws<InvalidSessionException>(() => S.GetFilesSavedWithServer(-1));
            Assert.Throws<InvalidSessionException>(() => S.GetFileFromServer(-1, "p005.txt"));
            S.DeleteOpFileFromServer(K, "p005.txt");
            Assert.DoesNotContain(S.GetFilesSavedWithServer(K), f => f.Name == "p005.txt");
        }

        [Fact]
        public void BackupRestoreAndClientFile()
        {
            long lId = NewClient("P0059");
            // Backs up this one client's data as bytes.
            byte[] lFile = S.FileBackup(K, lId);
            // Restoring without overwrite under a new code creates a second client, whose id is
            // then looked up by that code.
            S.FileRestore(K, new FileRestoreOptions { Data = lFile, Overwrite = false, CustCd = "P0059N" });
            long lNew = S.ClientsRetrieve(K).Single(c => c.Cust_Cd == "P0059N").Cust_Id;
            // Restoring again with overwrite into that id keeps the original client name taken
            // from the file.
            S.FileRestore(K, new FileRestoreOptions { Data = lFile, Overwrite = true, CustId = lNew, CustCd = "P0059N" });
            Assert.Equal("Client P0059", S.ClientRetrieve(K, lNew).Cust_Nm);
            Assert.Throws<InvalidSessionException>(() => S.Backup(-1, new BackupOptions()));
            // The full backup is taken before the original client is deleted, so restoring it
            // brings that client back.
            byte[] lBackup = S.Backup(K, new BackupOptions());
            S.ClientDelete(K, S.ClientRetrieve(K, lId));
            Assert.Throws<InvalidSessionException>(() => S.Restore(-1, new RestoreOptions(), lBackup));
            S.Restore(K, new RestoreOptions(), lBackup);
            // Restoring ends every session, so K is stale and the test logs in again.
            Assert.Empty(S.GetUserSessions());
            K = S.Login("ADMIN", "admin").SessionKey;
            Assert.Equal("Client P0059", S.ClientRetrieve(K, lId).Cust_Nm);
        }
    }
}
