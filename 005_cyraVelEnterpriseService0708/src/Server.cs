/*
 * Runs the enterprise service as a single shared server object. Start creates the file paths,
 * waits for the database, takes a startup backup, runs integrity checks and patches, loads the
 * license, and then publishes RemoteServer over a TCP remoting channel. All database work goes
 * through executors from one factory, which is built on first use from the shared DbConfig.
 * License data is read from a user license file, which is then stored in the database and deleted,
 * or else from the stored database row. Each startup with an invalid license lowers a stored
 * counter that decides whether remoting is opened.
 */
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using log4net;

using abstraction.tattva.sql;
using cyraVel.Common0708;
using Constants = cyraVel.Common0708.Constants;
using cyraVel.Library0708;
using cyraVel.Migrate0708;
using sellaVex.Library;
using cs_Fa.Library0708;


namespace cyraVel.EnterpriseService0708
{
	public class Server
  {
    /// <summary>
    /// GetRemotingChannel looks this name up so it can unregister any channel already registered
    /// under it before creating a new one.
    /// </summary>
    private static readonly string sTcpServerChannelName =
                  "CyraVel.EnterpriseService.TcpServerChannel." + Constants.YearShort;

		private static ILog sLogger = LogManager.GetLogger(typeof(Server));
		/// <summary>
		/// Built eagerly when the type initializes, so the startup time below is taken then, not
		/// when Start is called.
		/// </summary>
		private static Server sServer = new Server();

		public static Server Instance
		{
			get { return sServer; }		
		}

    /// <summary>
    /// SetupDatabase logs the span from this moment to each database connection attempt.
    /// </summary>
    private DateTime mServerStartupTime = DateTime.Now;

    private Server()
    {
      sLogger.Debug("===> TIME CHECK: " + "SERVER STARTUP: " + this.mServerStartupTime.ToString());
    }

    #region Server Properties

    private const bool cEnsureSecurity = false;

    /// <summary>
    /// Set from the stored DbLicense.Count, lowered by one on each invalid load and reset to 0 by a
    /// valid one. SetupRemoting opens remoting only while it is at least 0. Example: a stored count
    /// of 15 falls to -1 after sixteen invalid startups.
    /// </summary>
    private int mInvalidLicCount;
    public int InvalidLicCount
    {
      get { return mInvalidLicCount; }
      set { mInvalidLicCount = value; }
    }


    private LicensedClient mLicenseData;
    public LicensedClient LicenseData
    {
      get { return mLicenseData; }
    }


    private DbConfig mDbConfig;
    public DbConfig DbConfig
    {
      get { return mDbConfig; }
    }


    /// <summary>
    /// Set to Up only when DbIntegrity finishes its checks and patches without an exception.
    /// </summary>
    private ServerState mServerState;
    public ServerState ServerStatus
    {
      get { return mServerState; }
    }

    /// <summary>
    /// ApplyPatches runs each string as a definition statement, in array order.
    /// </summary>
    private static string[] sPatches = new string[] { 
    };

    #endregion Server Properties

    #region Server Interface Implementation

    /// <summary>
    /// The order matters: SetupDatabase loads the license, and SetupRemoting reads InvalidLicCount
    /// from it. Any exception is logged and rethrown to the caller.
    /// </summary>
    public void Start()
		{
			try
			{
        sLogger.Info("Starting server");

        sLogger.Debug("setting up properties");
        SetupProperties();

        sLogger.Debug("setting up database");
        SetupDatabase();

        SetupRemoting();

        sLogger.Info("===>  SERVER IS UP !!! !!!");
      }
			catch (Exception e)
			{
        sLogger.Error(e, e);

        throw;
			}

		}

    /// <summary>
    /// The factory takes DbConfig as it is on the first call, so later changes to mDbConfig do not
    /// reach existing or new executors.
    /// </summary>
    public iExecutor GetExecutor()
    {
      //create the factory on first use and get a new executor from it.
      if (mFactory == null)
        mFactory = new ExecutorFactory(DbConfig);
      return mFactory.GetExecutor();
    }

    /// <summary>
    /// A failed shutdown backup is logged and not rethrown, so Stop always returns normally.
    /// </summary>
    public void Stop()
    {
      sLogger.Info("Stopping Server\n");

      UnloadRemoting();

      try
      {
        Backup(new BackupOptions());
      }
      catch (Exception e)
      {
        sLogger.Error("... Error while Backup", e);
      }
    }

    #endregion Server Interface Implementation 

    #region Properties related 

    private void SetupProperties()
    {
      CommonLib.CreatePaths();
    }


    /// <summary>
    /// After this runs, mLicenseData is never null and InvalidLicCount matches the stored counter,
    /// or is 0 when the license is valid.
    /// </summary>
    private void GetLicenseData()
    {
      DbLicense lLicense = null;

      FileInfo lFI = LicensedClient.UserLicenseFile;
      bool removeAfterUsing = false;
      if (lFI.Exists == true)
      {
        String lLicenseDataText = String.Empty;
        var lReader = default(StreamReader);
        try
        {
          Stream lStream = lFI.OpenRead();
          lReader = new StreamReader(lStream);
          lLicenseDataText = lReader.ReadToEnd();
          this.mLicenseData =
                LicensedClient.XmlDeserialize(lLicenseDataText);
          // A valid file license is copied into the database with a counter of 15. The file is
          // marked for deletion only after that save succeeds.
          if (mLicenseData.Valid == true)
          {
            //Save it in the Db
            lLicense = new DbLicense();
            lLicense.LicenseData = lLicenseDataText;
            lLicense.Count = 15;
            SaveLicense(lLicense);
            removeAfterUsing = true;
          }
          else
          {//not valid license
            sLogger.Debug("found that license data is invalid");
          }
        }
        catch (Exception e)
        {
          sLogger.Error("... Error parsing License File", e);
          lLicenseDataText = String.Empty;
        }
        finally
        {
          if (lReader != null)
          {
            try
            {
              lReader.Close();
              if (removeAfterUsing)
              {
                // The file is deleted only after the reader is closed. Errors from closing or
                // deleting are ignored.
                File.Delete(lFI.FullName);
              }
            }
            catch { }
          }
        }
      }
      else
      {
        //Read from the Db
        try
        {
          using (iExecutor lExe = GetExecutor())
          {
            try
            {
              // Only the first DbLicense row is used. An empty result throws an index error, which
              // the outer handler logs, leaving mLicenseData null.
              lLicense = ((DbLicense[])lExe.ExecuteSelect(typeof(DbLicense)))[0];
              this.InvalidLicCount = lLicense.Count;
              this.mLicenseData
                    = LicensedClient.XmlDeserialize(lLicense.LicenseData.TextValue);
            }
            catch (SqlException e)
            {
              sLogger.Error("... Error - Sql exception in reading License", e);
              try
              {
                lExe.Rollback();
              }
              catch { }
            }
          }
        }
        catch (Exception e)
        {
          sLogger.Error("... Error in reading License", e);
        }
      }

      if (this.mLicenseData == null)
      {
        sLogger.Error("LICENSING IS NULL");
        // Falls back to the built-in user license when neither the file nor the database gave one.
        this.mLicenseData = LicensedClient.UserLicense;
      }
      // lLicense is non-null here only for a database read or a valid file, so only a stored
      // license that is invalid lowers the counter. Example: stored 0 becomes -1, which stops
      // remoting.
      if (this.mLicenseData.Valid == false && lLicense != null)
      {
        lLicense.Count = lLicense.Count - 1;
        InvalidLicCount = lLicense.Count;
        SaveLicense(lLicense);
      }
      if (this.mLicenseData.Valid == true)
      {
        InvalidLicCount = 0;
      }
    }

    /// <summary>
    /// Runs a DbLicense deletor, then inserts the given row. SQL errors roll back, and every error
    /// is rethrown to the caller.
    /// </summary>
    private void SaveLicense(DbLicense lDbLicense)
    {
      try
      {
        using (iExecutor lExe = GetExecutor())
        {
          try
          {
            iDelete del = lExe.GetDeletor(typeof(DbLicense));
            lExe.ExecuteInsUpdDel(del);
            lExe.Insert<DbLicense>(new DbLicense[] { lDbLicense });
          }
          catch (SqlException e)
          {
            sLogger.Error("... Error - Sql Exception in setting up Database", e);
            try
            {
              lExe.Rollback();
            }
            catch { }
            throw;
          }
        }
      }
      catch (Exception e)
      {
        sLogger.Error("... Error Setting up Database", e);
        throw;
      }
    }

    #endregion Properties related 

    #region Database related 

    /// <summary>
    /// mDbConfig is taken from UtilsGeneral before GetExecutor can build the factory from it.
    /// </summary>
    private void SetupDatabase()
    {
      this.mDbConfig = UtilsGeneral.DbConfig;

      DateTime time = DateTime.Now;
      var threetwos = 1500;
      int MaxRetries = 30;
      // Up to 30 attempts with a 1500 ms pause after each failure, about 45 seconds in all. If
      // every attempt fails, the loop simply ends and startup goes on.
      for (int count = 0; count < MaxRetries; count++)
        try
        {
          time = DateTime.Now;
          sLogger.Debug("TIME CHECK: " + "SETTING DB: " + time.ToString());
          sLogger.Debug("TIME CHECK: " + "TIME SPAN: " + (time - mServerStartupTime).ToString());
          iExecutor lExe = GetExecutor();
          // A commit serves as the connectivity probe; reaching it without an exception ends the
          // retries.
          lExe.Commit();
          break;
        }
        catch (Exception e)
        {
          //lets wait for some time till the database comes up
          sLogger.Error("DBConfig: " + DbConfig.ToString());
          sLogger.Warn("error waiting for db: ", e);
          Thread.Sleep(threetwos);
        }

      //take a database backup. Just as a precaution
      try
      {
        // A failed startup backup is logged and does not stop startup.
        Instance.Backup(new BackupOptions());
      }
      catch (Exception e)
      {
        sLogger.Error("DBConfig: " + DbConfig.ToString());
        sLogger.Error("... Error - Backup on Startup Failed", e);
      }

      // Runs after the backup and before the license is read from DbLicense.
      DbIntegrity();

      GetLicenseData();
    }

    private void DbIntegrity()
    {
      try
      {
        using (iExecutor lExe = GetExecutor())
        {
          try
          {
            // Checks the types from three libraries, then applies patches. A SqlException rolls
            // back and leaves mServerState unchanged; other errors are logged by the outer
            // handler.
            lExe.IntegrityCheck(typeof(cyraVel.Library0708.cs0708));
            lExe.IntegrityCheck(typeof(sellaVex.Library.fendaVia));
            lExe.IntegrityCheck(typeof(cs_Fa.Library0708.cs0708));
            ApplyPatches(lExe);
            this.mServerState = ServerState.Up;
          }
          catch (SqlException e)
          {
            sLogger.Error("... Error - Sql Exception in Setting up Database", e);
            try
            {
              lExe.Rollback();
            }
            catch { }
          }
        }
      }
      catch (Exception e)
      {
        sLogger.Error("DBConfig: " + DbConfig.ToString());
        sLogger.Error("... Error setting up Database", e);
      }
    }

    /// <summary>
    /// A failing patch is logged by its SQL text and skipped, and the next one still runs.
    /// </summary>
    private static void ApplyPatches(iExecutor lExe)
    {
      foreach (string sql in sPatches)
      {
        try
        {
          lExe.ExecuteDefine(sql);
        }
        catch
        {
          sLogger.Error("Error Applying a Patch: " + sql);
        }
      }
    }

    #endregion Database related 

    #region Remoting related 

    private void SetupRemoting()
    {
      // A license counter below 0 skips all remoting setup, so clients cannot connect.
      if (this.InvalidLicCount >= 0)
      {
        try
        {
          RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
          // Loads remoting settings from the application's config file; the false argument turns
          // off the ensureSecurity check.
          RemotingConfiguration.Configure(
                    AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);
          GetRemotingChannel();
          // Singleton mode means one RemoteServer instance answers every client call at this URI.
          RemotingConfiguration.RegisterWellKnownServiceType(
                    typeof(RemoteServer), "CYRAVEL_ENTERPRISE_SERVICE", WellKnownObjectMode.Singleton);
        }
        catch (Exception e)
        {
          sLogger.Error("... Error while setting up Remoting", e);
        }
      }
    }

    /// <summary>
    /// Unregistering first lets this run again in the same process without a duplicate-name
    /// failure. Errors from creating or registering the new channel go to SetupRemoting's handler.
    /// </summary>
    private void GetRemotingChannel()
    {
      IChannel lChannel = ChannelServices.GetChannel(sTcpServerChannelName);
      if (lChannel != null)
      {
        try
        {
          ChannelServices.UnregisterChannel(lChannel);
        }
        catch (Exception e)
        {
          sLogger.Error("... Error while getting Remoting Channel", e);
        }
      }

      lChannel = new TcpServerChannel(sTcpServerChannelName, Constants.PORTNO_REMOTING);

      ChannelServices.RegisterChannel(lChannel, false);
    }

    private ExecutorFactory mFactory;

    #endregion Remoting related 

    #region Backup and Restore 
    /// <summary>
    /// Fills in DbConfig if it is unset. Every failure is wrapped in RemoteServerException for
    /// remote callers.
    /// </summary>
    public void Backup(BackupOptions pOptions)
    {
      try
      {
        if (DbConfig == null)
          this.mDbConfig = UtilsGeneral.DbConfig;
        using (iExecutor lExe = GetExecutor())
        {
          var lZb = new ZipBackup(pOptions, lExe);
          lZb.BackupAll();
        }
      }
      catch (Exception e)
      {
        sLogger.Error("error while backup", e);
        throw new RemoteServerException("Could not take a backup", e);
      }
    }

    /// <summary>
    /// The caller's stream is always closed here, on success or failure. The license is reloaded
    /// after the restore so it matches the restored DbLicense row.
    /// </summary>
    public void Restore(RestoreOptions pOptions, Stream lStream)
    {
      try
      {
        if (DbConfig == null)
          this.mDbConfig = UtilsGeneral.DbConfig;

        using (iExecutor lExe = GetExecutor())
        {
          var lRst = new ZipRestore(pOptions, lExe, lStream);
          lRst.Restore();
        }
        GetLicenseData();
      }
      catch (Exception e)
      {
        sLogger.Error("error while restore", e);
        throw new RemoteServerException("Could not restore", e);
      }
      finally
      {
        if (lStream != null)
        {
          try
          {
            lStream.Close();
          }
          catch { }
        }
      }
    }
    #endregion Backup and Restore 
    #region termination stuff

    private void UnloadRemoting()
    {
    }
    #endregion termination stuff
  }
}
