/*
 * Windows Forms setup window for the server side. It registers, starts, stops and removes the
 * enterprise Windows service through InstallUtil, prepares a MySQL installation, and edits the
 * stored database configuration. Install and uninstall look for InstallUtil under the parent of
 * the system folder and for the service exe beside this program, then confirm the result by
 * searching InstallUtil's log for fixed sentences. The MySQL button chains steps that each must
 * succeed before the next runs. External programs go through RunProcess, which blocks until they
 * exit. The load and save buttons share mDbConfig, so a save expects a load before it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using abstraction.tattva.sql;
using cyraVel.Common0708;
using log4net;
using ClientProps=cyraVel.Common0708.ClientProps;
using CommonLib=cyraVel.Common0708.CommonLib;
using Constants=cyraVel.Common0708.Constants;
using Server=cyraVel.EnterpriseService0708.Server;
using Service=cyraVel.EnterpriseService0708.Service;
using UtilsErrors=cyraVel.Common0708.UtilsErrors;
using UtilsGeneral=cyraVel.Common0708.UtilsGeneral;
using UtilsString=cyraVel.Common0708.UtilsString;

namespace cyraVel.EnterpriseGUI0708 {

	public class FrmEntSrvrMgr : Form {
		/// <summary>
		/// Joined to the parent of the system folder, so InstallUtil is found only where the .NET
		/// 2.0 framework folder sits there.
		/// </summary>
		private const string cInstallUtilRelativePath = @"Microsoft.NET\Framework\v2.0.50727\InstallUtil.exe";

		private static readonly string cEnterpriseServiceExeName = "cyraVel.EnterpriseService" + Constants.YearShort + ".exe";

		/// <summary>
		/// Both verify methods read this file from the folder this program runs from.
		/// </summary>
		private static readonly string cEnterpriseServiceInstLog = "cyraVel.EnterpriseService" + Constants.YearShort + ".InstallLog";

		/// <summary>
		/// Verification searches the log for this exact sentence; if the wording in the log
		/// differs, a working install is reported as unverified.
		/// </summary>
		private static readonly string cEnterpriseServiceInstallSuccess = "Service " + Service.sServiceName +
		                                                                  " has been successfully installed.";

		private static readonly string cEnterpriseServiceUninstallSuccess = "Service " + Service.sServiceName +
		                                                                    " was successfully removed from the system.";

		private static ILog sLogger = LogManager.GetLogger(typeof (FrmEntSrvrMgr));
		/// <summary>
		/// Holds the configuration between Load and Save. It is null before a load and after a
		/// save, so a save with no load first stores null.
		/// </summary>
		private DbConfig mDbConfig;

		#region Mysql Installation Attributes/Fields

		/// <summary>Contains all the Components on the Form:- Button, TextBox, etc.</summary>
		private IContainer components;

		private TabControl tabControl;
		private TabPage tpSrvcInstall;
		private Button btnSrvcInstall;
		private ServiceController serviceController;
		private Button btnSrvcStart;
		private Button btnSrvcStop;
		private Button btnSrvcUninstall;
		private TabPage tpDbConfig;
		private DbConfigCtrl dbcConfig;
		private Button btnLoadDbConfig;
		private Button btnSaveDbConfig;
		private Button btnStartManually;
		private Button btnBackup;
		private PropertyGrid pgDbConfig;
		private GroupBox gbxIpAddresses;
		private Label lblIpAddresses;
		private Button btnIpAddresses;
		private Button btnMySql;
		private FolderBrowserDialog folderMysql;
		/// <summary>
		/// Controller for the MySQL service that InstallMysqlService registers. InitializeComponent
		/// gives it the same name used on the --install command line.
		/// </summary>
		private ServiceController srvcMysql;
		private Button btnCreateIcon;
		private Button btnResetDbConfig;
		private Label lblVersion;

		#endregion

		public FrmEntSrvrMgr() {
			InitializeComponent();

			PostInitialisation();
		}

		#region Methods

		/// <summary>
		/// Runs after InitializeComponent because it uses the controls created there. It replaces
		/// the designer title with one that includes the assessment year.
		/// </summary>
		private void PostInitialisation() {
			Text = " CYRAVEL  Setup  Software   |   Ass-Yr. " + Constants.YearAss;

			ToolTip lToolTip = new ToolTip();
			lToolTip.SetToolTip(btnIpAddresses, @"Creates a File with Server Configurataion Required & Used by the Client . . .");
			lToolTip.SetToolTip(btnMySql, @"Sets MySql Folder selected by the User . . .");
			lToolTip.SetToolTip(btnCreateIcon, @"Creates a Desktop Shortcut for CyraVel Server . . .");

			SetServiceName(serviceController, Service.sServiceName);
			dbcConfig.BindingForm.SetDataAttributes(dbcConfig);

			lblVersion.Text = "Server Version : " + UtilsGeneral.AssemblyVersion;
			SetupIpAddresses(null);
		}

		/// <summary>
		/// With null it writes each local address on its own line after "In Use :" in the label.
		/// With props it fills IpAddresses instead and leaves the label alone. For example, two
		/// addresses give an array of length 2 in lookup order.
		/// </summary>
		private void SetupIpAddresses(ClientProps pProps) {
			// An exception from the DNS lookup is not caught here. Called from the constructor, it
			// stops the form from opening; ClickBtnIpAddresses catches it.
			IPAddress[] lIPAddresses = Dns.GetHostAddresses(Dns.GetHostName());
			if (null == pProps) {
				StringBuilder lBuilder = new StringBuilder("In Use :");
				foreach (IPAddress lIPAddress in lIPAddresses) {
					lBuilder.Append("\n  " + lIPAddress.ToString());
				}
				lblIpAddresses.Text = lBuilder.ToString();
			} else {
				pProps.IpAddresses = new string[lIPAddresses.Length];
				for (int i = 0; i < lIPAddresses.Length; i++) {
					pProps.IpAddresses[i] = lIPAddresses[i].ToString();
				}
			}
		}

		/// <summary>
		/// Names the controller. Mono on Linux keeps the name but then throws NotImplementedException,
		/// as it has no service control manager; the window opens all the same.
		/// </summary>
		private static void SetServiceName(ServiceController pController, string pName) {
			try {
				pController.ServiceName = pName;
			} catch (NotImplementedException) {}
		}

		private void ClickBtnSrvcInstall(object sender, EventArgs e) {
			InstallCyraVelService();
		}

		/// <summary>
		/// Returns true only when both files exist and the log holds the install sentence.
		/// btnMySql_Click starts the service only on true.
		/// </summary>
		private bool InstallCyraVelService() {
			bool lSuccess = false;

			DirectoryInfo lWinDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.System));
			DirectoryInfo lWinXPDir = lWinDir.Parent;
			FileInfo lInstallUtil = new FileInfo(lWinXPDir.FullName + Path.DirectorySeparatorChar + cInstallUtilRelativePath);

			FileInfo lSelf = new FileInfo(Application.ExecutablePath);
			DirectoryInfo lBaseDir = lSelf.Directory;
			FileInfo lServiceExe = new FileInfo(lBaseDir.FullName + Path.DirectorySeparatorChar + cEnterpriseServiceExeName);

			if (lInstallUtil.Exists && lServiceExe.Exists) {
				// RunProcess waits for InstallUtil to exit, so the log is complete before it is
				// read. The exit code is not checked, so success rests on the log text alone.
				RunProcess(lBaseDir.FullName, lInstallUtil.FullName, "\"" + lServiceExe.FullName + "\"");

				lSuccess = VerifyServiceInstallation(lBaseDir);
			} else {
				MessageBox.Show("One of the following files not found:\n" + lInstallUtil.FullName + "\n" + lServiceExe.FullName +
				                "\n\nContact Northwind Support");
			}
			return lSuccess;
		}

		private bool VerifyServiceInstallation(DirectoryInfo pBaseDir) {
			bool lSuccess = false;
			FileInfo lInstLog = new FileInfo(pBaseDir.FullName + Path.DirectorySeparatorChar + cEnterpriseServiceInstLog);
			// If the log file is missing, OpenRead throws, and nothing in this class catches it.
			StreamReader lSR = new StreamReader(lInstLog.OpenRead());
			string lLog = lSR.ReadToEnd();
			lSR.Close();

			if (-1 < lLog.IndexOf(cEnterpriseServiceInstallSuccess)) {
				MessageBox.Show("Successfully completed");
				lSuccess = true;
			} else {
				MessageBox.Show("SUCCESS COULD NOT BE VERIFIED:\nSearch for: " + cEnterpriseServiceInstallSuccess + "\n" + lLog);
			}
			return lSuccess;
		}

		private void ClickBtnSrvcStart(object sender, EventArgs e) {
			StartCyraVelService();
		}

		private void StartCyraVelService() {
			try {
				// Refresh re-reads the status, so the check below sees the current state and not a
				// cached one.
				serviceController.Refresh();

				// Only a Stopped service is started; any other state, pending ones included, just
				// shows a message. Start does not wait for Running, so the message means the
				// request was sent.
				if (ServiceControllerStatus.Stopped == serviceController.Status) {
					serviceController.Start();
					MessageBox.Show(Messages.Srvc_Gen_Started);
				} else {
					MessageBox.Show(Messages.Srvc_Err_CantStart + '\n' + Messages.Srvc_Gen_NotStopped);
				}
			}
				// Server NOT available
			catch (InvalidOperationException lException) {
				MessageBox.Show(Messages.Srvc_Err_NotStarted + UtilsErrors.GetMessages(lException));
			} catch (Win32Exception lException) {
				MessageBox.Show(Messages.Srvc_Err_NotStarted + UtilsErrors.GetMessages(lException));
			}
		}

		private void ClickBtnSrvcStop(object sender, EventArgs e) {
			StopService();
		}

		private void StopService() {
			try {
				serviceController.Refresh();

				// Same pattern as starting: only a Running service gets the Stop request, and the
				// call returns without waiting for Stopped.
				if (ServiceControllerStatus.Running == serviceController.Status) {
					serviceController.Stop();
					MessageBox.Show(Messages.Srvc_Gen_Stopped);
				} else {
					MessageBox.Show(Messages.Srvc_Err_CantStop + '\n' + Messages.Srvc_Gen_NotStarted);
				}
			}
				// Server NOT available
			catch (InvalidOperationException lException) {
				MessageBox.Show(Messages.Srvc_Err_NotStopped + UtilsErrors.GetMessages(lException));
			} catch (Win32Exception lException) {
				MessageBox.Show(Messages.Srvc_Err_NotStopped + UtilsErrors.GetMessages(lException));
			}
		}

		/// <summary>
		/// Finds the files the same way as InstallCyraVelService but runs InstallUtil /u directly
		/// instead of through RunProcess.
		/// </summary>
		private void ClickBtnSrvcUninstall(object sender, EventArgs e) {
			DirectoryInfo lWinDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.System));
			DirectoryInfo lWinXPDir = lWinDir.Parent;
			FileInfo lInstallUtil = new FileInfo(lWinXPDir.FullName + Path.DirectorySeparatorChar + cInstallUtilRelativePath);

			FileInfo lSelf = new FileInfo(Application.ExecutablePath);
			DirectoryInfo lBaseDir = lSelf.Directory;
			FileInfo lServiceExe = new FileInfo(lBaseDir.FullName + Path.DirectorySeparatorChar + cEnterpriseServiceExeName);

			if (lInstallUtil.Exists && lServiceExe.Exists) {
				ProcessStartInfo lStartInfo = new ProcessStartInfo(lInstallUtil.FullName, "/u \"" + lServiceExe.FullName + "\"");
				lStartInfo.CreateNoWindow = true;
				lStartInfo.UseShellExecute = false;
				Process lProc = Process.Start(lStartInfo);
				// Polls every 3 seconds on the UI thread, so the window does not respond until
				// InstallUtil exits.
				while (false == lProc.HasExited) {
					Thread.Sleep(3000);
				}
				VerifyServiceUninstallation(lBaseDir);
			} else {
				MessageBox.Show("One of the following files not found:\n" + lInstallUtil.FullName + "\n" + lServiceExe.FullName +
				                "\n\nContact Northwind Support");
			}
		}

		private void VerifyServiceUninstallation(DirectoryInfo pBaseDir) {
			FileInfo lInstLog = new FileInfo(pBaseDir.FullName + Path.DirectorySeparatorChar + cEnterpriseServiceInstLog);
			StreamReader lSR = new StreamReader(lInstLog.OpenRead());
			string lLog = lSR.ReadToEnd();
			lSR.Close();

			if (-1 < lLog.IndexOf(cEnterpriseServiceUninstallSuccess)) {
				MessageBox.Show("SUCCESS");
			} else {
				MessageBox.Show("SUCCESS COULD NOT BE VERIFIED:\n" + lLog);
			}
		}

		private void ClickBtnLoadDbConfig(object sender, EventArgs e) {
			// The property grid edits this object directly; the edits reach the stored
			// configuration only when Save assigns it back.
			mDbConfig = UtilsGeneral.DbConfig;
			pgDbConfig.Enabled = true;
			pgDbConfig.SelectedObject = mDbConfig;
		}

		private void ClickBtnSaveDbConfig(object sender, EventArgs e) {
			// Clearing the grid and the field means a second Save with no new Load stores null.
			UtilsGeneral.DbConfig = mDbConfig;
			pgDbConfig.SelectedObject = null;
			pgDbConfig.Enabled = false;
			mDbConfig = null;
		}

		/// <summary>
		/// Runs the server in this process instead of through the service; the button starts
		/// hidden.
		/// </summary>
		private void ClickBtnStartManually(object sender, EventArgs e) {
			Server.Instance.Start();
			MessageBox.Show("STARTED");
		}

		private void ClickBtnBackup(object sender, EventArgs e) {
			Server.Instance.Backup(new BackupOptions());
		}

		private void ClickBtnIpAddresses(object sender, EventArgs e) {
			try {
				ClientProps lProps = new ClientProps();
				SetupIpAddresses(lProps);
				ClientProps.Serialize(lProps);
				MessageBox.Show("Properties File Created . . .\n\nThis File 'ClientProps.xml' is to be copied in the folder '?:\\csITax\\I0708' of all Nodes . . .",
				                "File Successfully Created !!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} catch {
				MessageBox.Show("Could not create Property File !!\n\nPlease Retry . . .", "File Creation Error !!",
				                MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Because &amp;&amp; short-circuits, each step runs only if every earlier one returned
		/// true. For example, if InstallMysqlService returns false, MySQL is not started, no
		/// password is set and no DbConfig is written. The Yes/No prompt gives MySQL time to come
		/// up before mysqladmin connects.
		/// </summary>
		private void btnMySql_Click(object sender, EventArgs e) {
			if (SetupMysqlFolder()) {
				if (CopyConfFile() && InstallMysqlService() && StartMysqlService() &&
				    DialogResult.Yes == MessageBox.Show("Click Yes to Continue . . .", "Is MySql Service Up ?", MessageBoxButtons.YesNo) &&
				    SetRootPwd(string.Empty, "MYSQL_ROOT_PASSWORD")) {
					// DatabaseHome gets the bin folder, not the MySQL root folder.
					string lMysqlBinFolder = folderMysql.SelectedPath + Path.DirectorySeparatorChar + @"bin";
					CreateDbConfig(lMysqlBinFolder, "MYSQL_ROOT_PASSWORD");
					if (InstallCyraVelService()) {
						StartCyraVelService();
					}
				}
			} else {
				MessageBox.Show("Seems to be a wrong MySql Folder is Selected !!", "Wrong Folder ??", MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
			}
		}

		private bool SetupMysqlFolder() {
			bool lFolderSet = false;

			if (DialogResult.OK == folderMysql.ShowDialog()) {
				// A folder counts as valid only when bin\mysqld-nt.exe exists under it. Cancelling
				// the dialog also returns false, so callers treat it like a wrong folder.
				FileInfo lMysql = new FileInfo(folderMysql.SelectedPath + Path.DirectorySeparatorChar + @"bin\mysqld-nt.exe");
				lFolderSet = lMysql.Exists;
			}
			return lFolderSet;
		}

		/// <summary>
		/// Keeps the DatabaseHome already stored and writes a fresh DbConfig with this password;
		/// the other fields return to the fixed values below.
		/// </summary>
		private void CreateDbConfig(string pwd) {
			CreateDbConfig(UtilsGeneral.DbConfig.DatabaseHome, pwd);
		}

		private void CreateDbConfig(string lMysqlBinFolder, string pPassword) {
			DbConfig lDbConfig = new DbConfig();
			lDbConfig.Username = "root";
			lDbConfig.PortNo = Constants.PORTNO_MYSQL;
			lDbConfig.Host = "127.0.0.1";
			lDbConfig.DatabaseSystem = RDBMS.MySQL5;
			lDbConfig.DatabaseHome = lMysqlBinFolder;
			lDbConfig.Password = pPassword;
			UtilsGeneral.DbConfig = lDbConfig;
		}

		private bool StartMysqlService() {
			bool lSuccess = false;

			try {
				srvcMysql.Refresh();

				// Success only means the controller could be queried. A service that is already
				// running also returns true, so the chain in btnMySql_Click goes on.
				if (ServiceControllerStatus.Stopped == srvcMysql.Status) {
					srvcMysql.Start();
					MessageBox.Show("MySql Service Started  !!");
				} else {
					MessageBox.Show("Could NOT Start MySql Service  !!");
				}
				lSuccess = true;
			}
				// Server NOT available
			catch (InvalidOperationException lException) {
				MessageBox.Show(Messages.Srvc_Err_NotStarted + UtilsErrors.GetMessages(lException));
			} catch (Win32Exception lException) {
				MessageBox.Show(Messages.Srvc_Err_NotStarted + UtilsErrors.GetMessages(lException));
			}
			return lSuccess;
		}

		private bool SetRootPwd(string oldPwd, string pPwd) {
			// An empty new password becomes a pair of quotes, so mysqladmin receives an explicit
			// empty argument.
			if (string.Empty.Equals(pPwd)) {
				pPwd = "\"\"";
			}
			string lBaseDir = folderMysql.SelectedPath + Path.DirectorySeparatorChar + @"bin";
			bool lSuccess = false;
			String lMysqlAdmin = lBaseDir + Path.DirectorySeparatorChar + "mysqladmin.exe";
			// The old password is attached directly to -p and left out when empty. For example,
			// old "a" and new "b" give "--port=P -pa -u root password b", with P being the MySQL
			// port constant.
			String lCmdLine = "--port=" + Constants.PORTNO_MYSQL +
			                  (UtilsString.HasContent(oldPwd) ? " -p" + oldPwd : string.Empty) + " -u root password " + pPwd;
			try {
				// Only an exception from running the process gives false; the exit code RunProcess
				// returns is not looked at.
				RunProcess(lBaseDir, lMysqlAdmin, lCmdLine);
				lSuccess = true;
			} catch {
				lSuccess = false;
			}
			return lSuccess;
		}

		private bool InstallMysqlService() {
			string lBaseDir = folderMysql.SelectedPath + Path.DirectorySeparatorChar + @"bin";

			bool lSuccess = false;
			String lMysqlBin = lBaseDir + Path.DirectorySeparatorChar + "mysqld-nt.exe";
			String lMySqlIni = lBaseDir + Path.DirectorySeparatorChar + "CsMySql5_06.ini";

			// The --defaults-file points at the ini that CopyConfFile writes, so CopyConfFile has
			// to run first, as btnMySql_Click does.
			String lCmdLine = "--install CsMySql5_06 --defaults-file=\"" + lMySqlIni + '\"';
			try {
				RunProcess(lBaseDir, lMysqlBin, lCmdLine);
				lSuccess = true;
			} catch {}
			return lSuccess;
		}

		/// <summary>
		/// Both output streams are redirected and read asynchronously, which keeps a child process
		/// from stalling on a full pipe. WaitForExit has no timeout, so the caller's thread blocks
		/// until the child exits; the exit code is returned.
		/// </summary>
		private static int RunProcess(string pWorkingDir, string pExeFile, string pParams) {
			Process lProcess = new Process();
			ProcessStartInfo lStartInfo = lProcess.StartInfo;
			lStartInfo.FileName = pExeFile;
			lStartInfo.Arguments = pParams;
			lStartInfo.UseShellExecute = false;
			lStartInfo.WorkingDirectory = pWorkingDir;
			lStartInfo.RedirectStandardOutput = true;
			lProcess.OutputDataReceived += lProcess_OutputDataReceived;
			lStartInfo.RedirectStandardError = true;
			lProcess.ErrorDataReceived += lProcess_ErrorDataReceived;
			sLogger.Debug("Running: " + pExeFile + ": " + lProcess.Start());
			// The asynchronous reads can only begin after Start, and the handlers must be attached
			// before them.
			lProcess.BeginErrorReadLine();
			lProcess.BeginOutputReadLine();

			lProcess.WaitForExit();
			int lExitCode = lProcess.ExitCode;
			lProcess.Close();
			sLogger.Debug("EXIT CODE: " + lExitCode);
			return lExitCode;
		}

		/// <summary>
		/// When the stream closes, e.Data is null, so the last logged line is "Error:" with nothing
		/// after it.
		/// </summary>
		private static void lProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e) {
			sLogger.Debug("Error:" + e.Data);
		}

		private static void lProcess_OutputDataReceived(object sender, DataReceivedEventArgs e) {
			sLogger.Debug("Output:" + e.Data);
		}

		/// <summary>
		/// Writes the Messages.CsMySql5_06 template with ${MYSQL_HOME} replaced by the chosen
		/// folder in forward slashes, for example C:\mysql becomes C:/mysql. FileMode.Create
		/// replaces any existing file.
		/// </summary>
		private bool CopyConfFile() {
			bool lSuccess = false;
			Stream lOut = null;
			try {
				lOut = new FileStream(folderMysql.SelectedPath + Path.DirectorySeparatorChar + @"bin" + Path.DirectorySeparatorChar + "CsMySql5_06.ini",
				                      FileMode.Create);
				StreamWriter lWriter = new StreamWriter(lOut);
				StringBuilder lBuilder = new StringBuilder(Messages.CsMySql5_06);
				lBuilder.Replace("${MYSQL_HOME}", folderMysql.SelectedPath.Replace('\\', '/'));
				lWriter.Write(lBuilder.ToString());
				lWriter.Flush();
				lSuccess = true;
			} catch {
				lSuccess = false;
			} finally {
				try {
					// The writer was flushed inside the try, so its text is already in the stream;
					// errors while closing are ignored.
					lOut.Flush();
					lOut.Close();
				} catch {}
			}
			return lSuccess;
		}

		private void ClickBtnCreateLink(object sender, EventArgs e) {
			CommonLib.CreateDesktopLink(Application.ExecutablePath,
			                            "csServer " + Constants.YearShort);
		}

		/// <summary>
		/// Runs only after a valid folder is chosen. It first stores a DbConfig with an empty
		/// password. It then sets the root password to empty twice, once with no current password
		/// and once with the literal btnMySql_Click sets, so either starting state ends empty.
		/// Last, it stops the enterprise service. Any exception is logged.
		/// </summary>
		private void ClickBtnResetMysql(object sender, EventArgs e) {
			try {
				if (SetupMysqlFolder()) {
					CreateDbConfig(string.Empty);
					SetRootPwd(string.Empty, string.Empty);
					SetRootPwd("MYSQL_ROOT_PASSWORD", string.Empty);
					StopService();
				}
			} catch (Exception lEx) {
				MessageBox.Show("An Error Occured");
				sLogger.Debug(lEx, lEx);
			}
		}

		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires every button's Click handler and names srvcMysql, so a new
		/// button needs its handler added here. Equal minimum and maximum sizes keep the window
		/// from being resized.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof (FrmEntSrvrMgr));
			tabControl = new TabControl();
			tpSrvcInstall = new TabPage();
			lblVersion = new Label();
			btnResetDbConfig = new Button();
			btnCreateIcon = new Button();
			btnMySql = new Button();
			gbxIpAddresses = new GroupBox();
			lblIpAddresses = new Label();
			btnIpAddresses = new Button();
			btnBackup = new Button();
			btnStartManually = new Button();
			btnSrvcUninstall = new Button();
			btnSrvcStop = new Button();
			btnSrvcStart = new Button();
			btnSrvcInstall = new Button();
			tpDbConfig = new TabPage();
			pgDbConfig = new PropertyGrid();
			btnSaveDbConfig = new Button();
			btnLoadDbConfig = new Button();
			dbcConfig = new DbConfigCtrl();
			serviceController = new ServiceController();
			folderMysql = new FolderBrowserDialog();
			srvcMysql = new ServiceController();
			tabControl.SuspendLayout();
			tpSrvcInstall.SuspendLayout();
			gbxIpAddresses.SuspendLayout();
			tpDbConfig.SuspendLayout();
			SuspendLayout();
			// 
			// tabControl
			// 
			tabControl.Controls.Add(tpSrvcInstall);
			tabControl.Controls.Add(tpDbConfig);
			tabControl.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			tabControl.Location = new Point(12, 12);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new Size(670, 404);
			tabControl.TabIndex = 0;
			// 
			// tpSrvcInstall
			// 
			tpSrvcInstall.BackColor = Color.Cyan;
			tpSrvcInstall.Controls.Add(lblVersion);
			tpSrvcInstall.Controls.Add(btnResetDbConfig);
			tpSrvcInstall.Controls.Add(btnCreateIcon);
			tpSrvcInstall.Controls.Add(btnMySql);
			tpSrvcInstall.Controls.Add(gbxIpAddresses);
			tpSrvcInstall.Controls.Add(btnBackup);
			tpSrvcInstall.Controls.Add(btnStartManually);
			tpSrvcInstall.Controls.Add(btnSrvcUninstall);
			tpSrvcInstall.Controls.Add(btnSrvcStop);
			tpSrvcInstall.Controls.Add(btnSrvcStart);
			tpSrvcInstall.Controls.Add(btnSrvcInstall);
			tpSrvcInstall.Location = new Point(4, 22);
			tpSrvcInstall.Name = "tpSrvcInstall";
			tpSrvcInstall.Padding = new Padding(3);
			tpSrvcInstall.Size = new Size(662, 378);
			tpSrvcInstall.TabIndex = 0;
			tpSrvcInstall.Text = "Service Installation";
			// 
			// lblVersion
			// 
			lblVersion.AutoSize = true;
			lblVersion.Location = new Point(418, 9);
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new Size(104, 13);
			lblVersion.TabIndex = 11;
			lblVersion.Text = "Server Version";
			// 
			// btnResetDbConfig
			// 
			btnResetDbConfig.Location = new Point(47, 221);
			btnResetDbConfig.Name = "btnResetDbConfig";
			btnResetDbConfig.Size = new Size(179, 23);
			btnResetDbConfig.TabIndex = 10;
			btnResetDbConfig.Text = "RESET DB CONFIG";
			btnResetDbConfig.UseVisualStyleBackColor = true;
			btnResetDbConfig.Click += ClickBtnResetMysql;
			// 
			// btnCreateIcon
			// 
			btnCreateIcon.Location = new Point(47, 325);
			btnCreateIcon.Name = "btnCreateIcon";
			btnCreateIcon.Size = new Size(179, 23);
			btnCreateIcon.TabIndex = 8;
			btnCreateIcon.Text = "Create Desktop Shortcut";
			btnCreateIcon.UseVisualStyleBackColor = true;
			btnCreateIcon.Click += ClickBtnCreateLink;
			// 
			// btnMySql
			// 
			btnMySql.Location = new Point(47, 47);
			btnMySql.Name = "btnMySql";
			btnMySql.Size = new Size(179, 23);
			btnMySql.TabIndex = 7;
			btnMySql.Text = "Customise  MySql";
			btnMySql.UseVisualStyleBackColor = true;
			btnMySql.Click += btnMySql_Click;
			// 
			// gbxIpAddresses
			// 
			gbxIpAddresses.Controls.Add(lblIpAddresses);
			gbxIpAddresses.Controls.Add(btnIpAddresses);
			gbxIpAddresses.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			gbxIpAddresses.Location = new Point(419, 33);
			gbxIpAddresses.Name = "gbxIpAddresses";
			gbxIpAddresses.Size = new Size(212, 168);
			gbxIpAddresses.TabIndex = 6;
			gbxIpAddresses.TabStop = false;
			gbxIpAddresses.Text = "IP Addresses :";
			// 
			// lblIpAddresses
			// 
			lblIpAddresses.BackColor = SystemColors.Info;
			lblIpAddresses.Location = new Point(6, 18);
			lblIpAddresses.Name = "lblIpAddresses";
			lblIpAddresses.Size = new Size(200, 117);
			lblIpAddresses.TabIndex = 0;
			// 
			// btnIpAddresses
			// 
			btnIpAddresses.Location = new Point(6, 139);
			btnIpAddresses.Name = "btnIpAddresses";
			btnIpAddresses.Size = new Size(200, 23);
			btnIpAddresses.TabIndex = 1;
			btnIpAddresses.Text = "Create Client Properties File";
			btnIpAddresses.UseVisualStyleBackColor = true;
			btnIpAddresses.Click += ClickBtnIpAddresses;
			// 
			// btnBackup
			// 
			btnBackup.Location = new Point(441, 299);
			btnBackup.Name = "btnBackup";
			btnBackup.Size = new Size(181, 23);
			btnBackup.TabIndex = 5;
			btnBackup.Text = "BACKUP";
			btnBackup.UseVisualStyleBackColor = true;
			btnBackup.Visible = false;
			btnBackup.Click += ClickBtnBackup;
			// 
			// btnStartManually
			// 
			btnStartManually.Location = new Point(441, 270);
			btnStartManually.Name = "btnStartManually";
			btnStartManually.Size = new Size(181, 23);
			btnStartManually.TabIndex = 4;
			btnStartManually.Text = "Start  Manually";
			btnStartManually.UseVisualStyleBackColor = true;
			btnStartManually.Visible = false;
			btnStartManually.Click += ClickBtnStartManually;
			// 
			// btnSrvcUninstall
			// 
			btnSrvcUninstall.Location = new Point(47, 192);
			btnSrvcUninstall.Name = "btnSrvcUninstall";
			btnSrvcUninstall.Size = new Size(179, 23);
			btnSrvcUninstall.TabIndex = 3;
			btnSrvcUninstall.Text = "UNINSTALL  SERVICE";
			btnSrvcUninstall.UseVisualStyleBackColor = true;
			btnSrvcUninstall.Click += ClickBtnSrvcUninstall;
			// 
			// btnSrvcStop
			// 
			btnSrvcStop.Location = new Point(47, 163);
			btnSrvcStop.Name = "btnSrvcStop";
			btnSrvcStop.Size = new Size(179, 23);
			btnSrvcStop.TabIndex = 2;
			btnSrvcStop.Text = "STOP  SERVICE";
			btnSrvcStop.UseVisualStyleBackColor = true;
			btnSrvcStop.Click += ClickBtnSrvcStop;
			// 
			// btnSrvcStart
			// 
			btnSrvcStart.Location = new Point(47, 134);
			btnSrvcStart.Name = "btnSrvcStart";
			btnSrvcStart.Size = new Size(179, 23);
			btnSrvcStart.TabIndex = 1;
			btnSrvcStart.Text = "START  SERVICE";
			btnSrvcStart.UseVisualStyleBackColor = true;
			btnSrvcStart.Click += ClickBtnSrvcStart;
			// 
			// btnSrvcInstall
			// 
			btnSrvcInstall.Location = new Point(47, 105);
			btnSrvcInstall.Name = "btnSrvcInstall";
			btnSrvcInstall.Size = new Size(179, 23);
			btnSrvcInstall.TabIndex = 0;
			btnSrvcInstall.Text = "INSTALL  SERVICE";
			btnSrvcInstall.UseVisualStyleBackColor = true;
			btnSrvcInstall.Click += ClickBtnSrvcInstall;
			// 
			// tpDbConfig
			// 
			tpDbConfig.BackColor = Color.PaleTurquoise;
			tpDbConfig.Controls.Add(pgDbConfig);
			tpDbConfig.Controls.Add(btnSaveDbConfig);
			tpDbConfig.Controls.Add(btnLoadDbConfig);
			tpDbConfig.Controls.Add(dbcConfig);
			tpDbConfig.Location = new Point(4, 22);
			tpDbConfig.Name = "tpDbConfig";
			tpDbConfig.Padding = new Padding(3);
			tpDbConfig.Size = new Size(662, 378);
			tpDbConfig.TabIndex = 1;
			tpDbConfig.Text = "Database Configuration";
			// 
			// pgDbConfig
			// 
			pgDbConfig.Enabled = false;
			pgDbConfig.Location = new Point(202, 26);
			pgDbConfig.Name = "pgDbConfig";
			pgDbConfig.Size = new Size(282, 249);
			pgDbConfig.TabIndex = 3;
			pgDbConfig.ToolbarVisible = false;
			// 
			// btnSaveDbConfig
			// 
			btnSaveDbConfig.BackColor = Color.Gold;
			btnSaveDbConfig.Location = new Point(366, 292);
			btnSaveDbConfig.Name = "btnSaveDbConfig";
			btnSaveDbConfig.Size = new Size(118, 23);
			btnSaveDbConfig.TabIndex = 2;
			btnSaveDbConfig.Text = "Save DB Config";
			btnSaveDbConfig.UseVisualStyleBackColor = false;
			btnSaveDbConfig.Click += ClickBtnSaveDbConfig;
			// 
			// btnLoadDbConfig
			// 
			btnLoadDbConfig.BackColor = Color.Gold;
			btnLoadDbConfig.Location = new Point(202, 292);
			btnLoadDbConfig.Name = "btnLoadDbConfig";
			btnLoadDbConfig.Size = new Size(118, 23);
			btnLoadDbConfig.TabIndex = 1;
			btnLoadDbConfig.Text = "Load DB Config";
			btnLoadDbConfig.UseVisualStyleBackColor = false;
			btnLoadDbConfig.Click += ClickBtnLoadDbConfig;
			// 
			// dbcConfig
			// 
			dbcConfig.AutoSize = true;
			dbcConfig.BackColor = Color.Thistle;
			dbcConfig.Enabled = false;
			dbcConfig.Location = new Point(18, 26);
			dbcConfig.Name = "dbcConfig";
			dbcConfig.Size = new Size(152, 325);
			dbcConfig.TabIndex = 0;
			// 
			// folderMysql
			// 
			folderMysql.Description = "Select the MySQL Folder (which has the \"bin\" subdirectory)";
			folderMysql.ShowNewFolderButton = false;
			// 
			// srvcMysql
			// 
			SetServiceName(srvcMysql, "CsMySql5_06");
			// 
			// FrmEntSrvrMgr
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(694, 428);
			Controls.Add(tabControl);
			Icon = ((Icon) (resources.GetObject("$this.Icon")));
			MaximumSize = new Size(702, 462);
			MinimumSize = new Size(702, 462);
			Name = "FrmEntSrvrMgr";
			StartPosition = FormStartPosition.CenterScreen;
			Text = " CYRAVEL  Setup  Software";
			tabControl.ResumeLayout(false);
			tpSrvcInstall.ResumeLayout(false);
			tpSrvcInstall.PerformLayout();
			gbxIpAddresses.ResumeLayout(false);
			tpDbConfig.ResumeLayout(false);
			tpDbConfig.PerformLayout();
			ResumeLayout(false);
		}
	}
}
