/*
 * Drives the server manager program end to end. RunProgram executes the program's entry point in
 * this process and, from a Timer tick inside the program's message loop, passes the main window to
 * a check and then closes it. Click raises a button's Click through the protected OnClick, while a
 * second timer closes every other form that appears. Field reads the window's private fields.
 * TestDbConfig builds MySQL settings and a folder of client tools for backups. The tests cover the
 * window's labels, loading and saving the database settings, the client properties file, the
 * desktop shortcut, starting the server and writing a backup.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using abstraction.tattva.sql;
using cyraVel.Common0708;
using cyraVel.EnterpriseGUI0708;
using cyraVel.EnterpriseService0708;
using ICSharpCode.SharpZipLib.Zip;
using Constants = cyraVel.Common0708.Constants;
using Xunit;

namespace Enterprise.Tests.P004
{
    /// <summary>
    /// The server manager's window, its buttons clicked as a user would (hidden ones too); each message
    /// box a click opens is closed again. DBConfig.ctx and ClientProps.xml lie in Constants.PathAppHome.
    /// </summary>
    public class ServerManagerTests
    {
        private static T Field<T>(FrmEntSrvrMgr pForm, string pName)
        {
            // GetField returns null for a wrong name, and then GetValue throws.
            return (T)typeof(FrmEntSrvrMgr).GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pForm);
        }

        /// <summary>
        /// Runs the program's Main; once its window is up, pCheck gets it, and then the window is closed.
        /// </summary>
        private static void RunProgram(Action<FrmEntSrvrMgr> pCheck)
        {
            // Carries a failure out of the tick, since an exception thrown there would reach the
            // program's message loop and not the test.
            Exception lFailure = null;
            Timer lTimer = new Timer();
            lTimer.Interval = 300;
            lTimer.Tick += delegate
            {
                // Disposing the timer at once means the check runs only once.
                lTimer.Dispose();
                // The program's main window is taken to be the first open form.
                FrmEntSrvrMgr lForm = (FrmEntSrvrMgr)Application.OpenForms[0];
                try { pCheck(lForm); }
                catch (Exception lEx) { lFailure = lEx; }
                // Closing the main window ends the program's message loop, which lets
                // ExecuteAssembly return.
                lForm.Close();
            };
            lTimer.Start();
            // Blocks until the program's Main returns.
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(FrmEntSrvrMgr).Assembly.Location);
            // The check's exception is passed on as the inner exception.
            if (lFailure != null) throw new Exception("in the window", lFailure);
        }

        /// <summary>
        /// Raises the button's Click (hidden ones too) and closes each message box the click opens.
        /// </summary>
        private static void Click(FrmEntSrvrMgr pForm, string pButton)
        {
            Timer lTimer = new Timer();
            lTimer.Interval = 300;
            lTimer.Tick += delegate
            {
                // Any form other than the main window counts as a box opened by the click, and one
                // is closed per tick.
                foreach (Form lOpen in Application.OpenForms)
                    if (lOpen != pForm) { lOpen.Close(); break; }
            };
            lTimer.Start();
            try
            {
                // OnClick is invoked by reflection on the Button held in the named field, and it
                // raises Click whether or not the button is visible.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Field<Button>(pForm, pButton), new object[] { EventArgs.Empty });
            }
            finally { lTimer.Dispose(); }
        }

        private static DbConfig TestDbConfig()
        {
            DbConfig lConfig = new DbConfig();
            lConfig.Host = Db.Host;
            lConfig.PortNo = Db.Port;
            lConfig.Username = "root";
            lConfig.Password = Db.Password;
            lConfig.DatabaseSystem = RDBMS.MySQL5;
            // backups run <DatabaseHome>/mysqldump.exe
            DirectoryInfo lHome = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p004mysql"));
            // The folder name is fixed, so the tools are copied only on the first run and reused
            // after that.
            foreach (string lTool in new string[] { "mysqldump", "mysql" })
                if (!File.Exists(Path.Combine(lHome.FullName, lTool + ".exe")))
                    File.Copy("/usr/bin/" + lTool, Path.Combine(lHome.FullName, lTool + ".exe"));
            lConfig.DatabaseHome = lHome.FullName;
            return lConfig;
        }

        [Fact]
        public void WindowShowsTitleVersionAndHostAddresses()
        {
            RunProgram(lForm =>
            {
                Assert.True(lForm.Visible);
                Assert.EndsWith("Ass-Yr. 2007-08", lForm.Text);
                Assert.Equal("Server Version : " + typeof(FrmEntSrvrMgr).Assembly.GetName().Version, Field<Label>(lForm, "lblVersion").Text);
                // Only the host's first address is checked to appear in the label.
                Assert.Contains(Dns.GetHostAddresses(Dns.GetHostName())[0].ToString(), Field<Label>(lForm, "lblIpAddresses").Text);
            });
        }

        [Fact]
        public void LoadShowsDbConfigAndSaveWritesTheEditBack()
        {
            // Set before the program starts, so the window loads these settings.
            UtilsGeneral.DbConfig = TestDbConfig();
            RunProgram(lForm =>
            {
                PropertyGrid lGrid = Field<PropertyGrid>(lForm, "pgDbConfig");
                // Loading puts the settings into the property grid as its SelectedObject.
                Click(lForm, "btnLoadDbConfig");
                DbConfig lShown = (DbConfig)lGrid.SelectedObject;
                Assert.Equal(Db.Port, lShown.PortNo);
                // The host is edited through the object the grid shows, and that object is then
                // saved.
                lShown.Host = "localhost";
                Click(lForm, "btnSaveDbConfig");
                Assert.Null(lGrid.SelectedObject);
            });
            // The saved edit reached UtilsGeneral.DbConfig, and the password came through
            // unchanged.
            Assert.Equal("localhost", UtilsGeneral.DbConfig.Host);
            Assert.Equal(Db.Password, UtilsGeneral.DbConfig.Password);
        }

        [Fact]
        public void ClientPropertiesFileHoldsHostAddresses()
        {
            // Deleting the file first means that the file read below is the one this click wrote.
            File.Delete(Path.Combine(Constants.PathAppHome, "ClientProps.xml"));
            RunProgram(lForm => Click(lForm, "btnIpAddresses"));
            // Every host address is expected, in the order DNS returns them.
            Assert.Equal(Array.ConvertAll(Dns.GetHostAddresses(Dns.GetHostName()), a => a.ToString()), ClientProps.Deserialize().IpAddresses);
        }

        [Fact]
        public void DesktopShortcutPointsAtTheProgram()
        {
            // CreateDirectory makes sure the desktop folder exists before the shortcut is written.
            string lLink = Path.Combine(Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)).FullName,
                                        "csServer 0708.lnk");
            File.Delete(lLink);
            RunProgram(lForm => Click(lForm, "btnCreateIcon"));
            // The shortcut is read as text lines, and one line has to be Path= followed by the
            // program's path.
            Assert.Contains("Path=" + Application.ExecutablePath, File.ReadAllLines(lLink));
            File.Delete(lLink);
        }

        [Fact]
        public void StartManuallyServesAndBackupWritesTheDumps()
        {
            UtilsGeneral.DbConfig = TestDbConfig();
            // The backup file name comes from the defaults of a new BackupOptions.
            string lBackup = Path.Combine(Constants.PathBackup, new BackupOptions().mFilename);
            RunProgram(lForm =>
            {
                try
                {
                    Click(lForm, "btnStartManually");
                    // After the start click, the server reports Up.
                    Assert.Equal(ServerState.Up, Server.Instance.ServerStatus);
                    // The old backup is removed, so the archive opened below comes from this run.
                    File.Delete(lBackup);
                    Click(lForm, "btnBackup");
                }
                finally
                {
                    // frees port 30037 for the service that P005 starts
                    ChannelServices.UnregisterChannel(ChannelServices.GetChannel("CyraVel.EnterpriseService.TcpServerChannel.0708"));
                }
            });
            // The archive must contain both entries.
            using (ZipFile lZip = new ZipFile(lBackup))
            {
                Assert.NotNull(lZip.GetEntry("cs0708"));
                Assert.NotNull(lZip.GetEntry("fendavia"));
            }
        }
    }
}
