/*
 * Runs server-side database work inside one executor transaction per call, and writes and reads
 * zip backups of that data and of report files. Callers build a SetupExe subclass, call Execute,
 * then read the result from its public field or Info property. The session-checking subclasses
 * validate the session and record the action in their constructor, under a lock on the
 * SessionManager. Execute opens an executor, runs the stored delegate or query, commits, and on
 * failure rolls back and rethrows as RemoteServerException. ZipBackup writes one archive of named
 * entries, and ZipRestore reads those same entry names back.
 */
using System;
using System.Data;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

using log4net;

using cyraVel.Common0708;
using Constants = cyraVel.Common0708.Constants;
using cyraVel.Library0708;
using cs_Fa.Library0708;
using sellaVex.Library;
using abstraction.tattva;
using abstraction.tattva.sql;

namespace cyraVel.EnterpriseService0708
{
	internal partial class RemoteServer : MarshalByRefObject, 
		iEnterpriseRemoteServer, iEnterpriseRemoteBillingServer, 
		iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer
	{
		/// <summary>
		/// Static, so every nested executor class below logs through this one logger.
		/// </summary>
		private static ILog sLogger = LogManager.GetLogger (typeof(RemoteServer));

		/// <summary>
		/// pColumns[0] holds the selected columns and pColumns[1] the sort columns, so callers must
		/// pass an array of at least two arrays. The group table joins to the client table on
		/// Grp_Id, and the client table joins to each of the five other tables on Cust_Id. DISTINCT
		/// removes rows repeated by those joins.
		/// </summary>
		private DataTable MisRep (iExecutor exe, iColumn[][] pColumns, iWhereCondition[] pConditions)
		{
			iSelect eSQL = exe.GetSelector (null);
			eSQL.Columns.AddRange (pColumns [0]);
			eSQL.Conditions.AddRange (pConditions);
			eSQL.Sort.AddRange (pColumns [1]);

			iTable tblGroup = exe.GetTable (typeof(Mst_Cly_Group));
			iTable tblClient = exe.GetTable (typeof(Mst_Cly_Off));
			iTable tblReturn = exe.GetTable (typeof(Mst_Cly_Ret));
			iTable tblCorrp = exe.GetTable (typeof(Mst_Cly_Prsnl));
			iTable tblMisc = exe.GetTable (typeof(Mst_Cly_Misc));
			iTable tblJAP = exe.GetTable (typeof(Mst_Cly_AO));
			iTable tblSAP = exe.GetTable (typeof(Mst_Cly_AoN));

			string strGrpCtrName = "Grp_Id";
			string strCustIdName = "Cust_Id";
			// Joins are added as conditions beside the caller's own filters, so all of them apply
			// together.
			eSQL.Conditions.Add (new Join (tblGroup.TableColumns [strGrpCtrName], ConditionalOperator.Equal, 
				tblClient.TableColumns [strGrpCtrName]));

			iTable[] Tables = { tblReturn, tblCorrp, tblMisc, tblJAP, tblSAP };
			foreach (iTable tbl in Tables) {
				eSQL.Conditions.Add (new Join (tblClient.TableColumns [strCustIdName], ConditionalOperator.Equal, 
					tbl.TableColumns [strCustIdName]));
			}
			eSQL.Distinct = true;

			eSQL.Tables.Add (tblGroup);
			eSQL.Tables.Add (tblClient);
			eSQL.Tables.AddRange (Tables);
			// The executor's select result is cast through object because its static type is not
			// DataTable.
			return (DataTable)(object)exe.ExecuteSelect (eSQL); 
		}

		private delegate R ReturnDlgParam<R,P> (iExecutor exe, P param);
		private abstract class SetupExe
		{
			protected abstract void CallDelegate (iExecutor exe);
			/// <summary>
			/// One executor is used per call, and Commit runs only after CallDelegate returns
			/// without throwing. Any exception inside rolls back first, then is logged and wrapped.
			/// </summary>
			public void Execute () // throw RemoteServerException
			{
				try {
					using (iExecutor exe = Server.Instance.GetExecutor ()) {
						try {
							CallDelegate (exe);
							exe.Commit ();
						} catch (SqlException ex) {
							exe.Rollback ();
							sLogger.Error ("database error", ex);
							throw new RemoteServerException (ex);
						} catch (Exception e) {
							exe.Rollback ();
							sLogger.Error ("unknown error", e);
							throw new RemoteServerException (e);
						}
					}
				} catch (SqlException sql) {
					sLogger.Error ("error executing", sql);
					throw new RemoteServerException (sql);
				} catch (RemoteServerException) {
					throw;
				} catch (Exception e) {
					sLogger.Error ("unknown error", e);
					throw new RemoteServerException (e);
				}
			}
		}

		/// <summary>
		/// Runs a delegate with one parameter and no session check. The result lands in
		/// mReturnValue, which stays default(R) until Execute succeeds.
		/// </summary>
		private class SetupExeNoSsn<R,P> : SetupExe
		{
			private ReturnDlgParam <R, P>mDlg;
			private P mParameter;

			public R mReturnValue;

			public SetupExeNoSsn (P pParam, ReturnDlgParam<R, P> pDlg)
				: base ()
			{
				mParameter = pParam;
				mDlg = pDlg;
				mReturnValue = default(R);
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mReturnValue = mDlg (exe, mParameter);
			}
		}

		// Common Executors:

		private abstract class SetupExecutorSess : SetupExe
		{
			/// <summary>
			/// Set only after the session is found valid. An invalid key throws, so no instance is
			/// created at all.
			/// </summary>
			private long mSessionKey = -1;

			/// <summary>
			/// The session check happens at construction, before Execute. An
			/// InvalidSessionException therefore reaches the caller directly, not wrapped in
			/// RemoteServerException.
			/// </summary>
			protected SetupExecutorSess (long pSessionKey, SessionManager ssn, string pAction)
			{
				sLogger.Debug ("exe init");
				// Locking the manager keeps the validity check and the recording of the action
				// together, so no other thread can change the session between them.
				lock (ssn) {
					sLogger.Debug ("ssn locked");
					if (ssn.isSessionValid (pSessionKey)) {
						ssn.RecordUserAction (pSessionKey, pAction);
						mSessionKey = pSessionKey;
					} else {
						throw new InvalidSessionException ();
					}
					sLogger.Debug ("ssn releasing");
				}
				sLogger.Debug ("exe init done");
			}
		}

		/// <summary>
		/// The session-checked form of SetupExeNoSsn. It passes one parameter to the delegate and
		/// stores the result in mReturnValue.
		/// </summary>
		private class SetupReturnExeParam<R,P> : SetupExecutorSess
		{
			private ReturnDlgParam <R, P>mDlg;
			private P mParameter;

			public R mReturnValue;

			public SetupReturnExeParam (long pSessionKey, SessionManager pSsn, string pAction, P pParam,
				ReturnDlgParam<R, P> pDlg)
				: base (pSessionKey, pSsn, pAction)
			{
				mParameter = pParam;
				mDlg = pDlg;
				mReturnValue = default(R);
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mReturnValue = mDlg (exe, mParameter);
			}
		}

		// Helper Execs

		internal delegate void DlgCustInfo<T> (iExecutor exe, long pCustId, T lObject);

		/// <summary>
		/// Runs a void delegate for a customer id plus one data object, after the session check.
		/// </summary>
		private class SetupVoidExecutorSessCustInfo<T> : SetupExecutorSess
		{
			long mCustId;
			DlgCustInfo<T> mDlg;
			T mData;

			public SetupVoidExecutorSessCustInfo (long pSessionKey, SessionManager pSsn, string pAction,
				long pCustId, T pData, DlgCustInfo<T> pDlg)
				: base (pSessionKey, pSsn, pAction)
			{
				mCustId = pCustId;
				mDlg = pDlg;
				mData = pData;
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mDlg (exe, mCustId, mData);
			}
		}

		internal delegate T InfoDlgCustMode<T> (iExecutor exe, long pCustId, int pMode);

		internal delegate T InfoDlgCustStr<T> (iExecutor exe, long pCustId, string pStr);

		internal delegate T DlgParams<T> (iExecutor exe, params object[] pParams);

		/// <summary>
		/// Forwards the constructor's params array unchanged to the delegate. The delegate must
		/// unpack the values by position and type.
		/// </summary>
		private class SetupInfoExecutorSessParams<T> : SetupExecutorSess
		{
			T mInfo;
			DlgParams<T> mDlg;
			object[] mParams;

			public SetupInfoExecutorSessParams (long pSessionKey, SessionManager pSsn, string pAction,
				DlgParams<T> pDlg, params object[] pParams)
				: base (pSessionKey, pSsn, pAction)
			{
				mDlg = pDlg;
				mParams = pParams;
				mInfo = default(T);
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mInfo = mDlg (exe, mParams);
			}

			public T Info
			{
				get { return mInfo; }
			}
		}

		internal delegate void DlgInfo<T> (iExecutor exe, T lInfoObj);

		/// <summary>
		/// Runs a void delegate with one data object, after the session check. The fields are
		/// protected so derived classes can reach them.
		/// </summary>
		private class SetupVoidExecutorSessInfo<T> : SetupExecutorSess
		{
			protected DlgInfo<T> mDlg;
			protected T mData;

			public SetupVoidExecutorSessInfo (long pSessionKey, SessionManager pSsn, string pAction, T pData,
				DlgInfo<T> pDlg)
				: base (pSessionKey, pSsn, pAction)
			{
				mData = pData;
				mDlg = pDlg;
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mDlg (exe, mData);
			}
		}

		internal delegate T InfoDlgCust<T> (iExecutor exe, long pCustId);

		/// <summary>
		/// Info holds default(T) until Execute has run the delegate for the stored customer id.
		/// </summary>
		private class SetupInfoExecutorSessCust<T> : SetupExecutorSess
		{
			long mCustId;
			InfoDlgCust<T> mDlg;
			T mInfo;

			public SetupInfoExecutorSessCust (long pSessionKey, SessionManager pSsn, string pAction,
				long pCustId, InfoDlgCust<T> pDlg)
				: base (pSessionKey, pSsn, pAction)
			{
				mCustId = pCustId;
				mDlg = pDlg;
				mInfo = default(T);
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mInfo = mDlg (exe, mCustId);
			}

			public T Info
			{
				get { return mInfo; }
			}
		}

		internal delegate T InfoDlgVoid<T> (iExecutor exe);

		/// <summary>
		/// Runs a delegate that needs only the executor, after the session check.
		/// </summary>
		private class SetupInfoExecutorSess<T> : SetupExecutorSess
		{
			private InfoDlgVoid<T> mDlg;

			public T Info
			{
				get { return mInfo; }
			}

			private T mInfo;

			public SetupInfoExecutorSess (long pSessionKey, SessionManager pSsn, string pAction, InfoDlgVoid<T> pDlg)
				: base (pSessionKey, pSsn, pAction)
			{
				mDlg = pDlg;
				mInfo = default(T);
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mInfo = mDlg (exe);
			}
		}

		private delegate X InfoDlgInfoInfo<X,Y,Z> (iExecutor exe, Y y, Z z);

		/// <summary>
		/// Unlike the other result holders, the result here is a public field, Info, not a
		/// property.
		/// </summary>
		private class SetupInfoExecutorInfoInfo<X,Y,Z> : SetupExecutorSess
		{
			public X Info;

			private Y my;
			private Z mz;

			private InfoDlgInfoInfo<X,Y,Z> mDlg;

			public SetupInfoExecutorInfoInfo (long pSessionKey, SessionManager pSsnMgr, string pAction,
				Y py, Z pz, InfoDlgInfoInfo<X, Y, Z> pDlg)
				: base (pSessionKey, pSsnMgr, pAction)
			{
				mDlg = pDlg;
				my = py;
				mz = pz;
				Info = default(X);
			}

			protected override void CallDelegate (iExecutor exe)
			{
				Info = mDlg (exe, my, mz);
			}
		}

		/// <summary>
		/// Passes a customer id and an int mode through to the delegate. Info is default(T) until
		/// Execute succeeds.
		/// </summary>
		private class SetupInfoExecutorSessCustMode<T> : SetupExecutorSess
		{
			long mCustId;
			int mMode;
			InfoDlgCustMode<T> mDlg;
			T mInfo;

			public SetupInfoExecutorSessCustMode (long pSessionKey, SessionManager pSsn, string pAction,
				long pCustId, int pMode, InfoDlgCustMode<T> pDlg)
				: base (pSessionKey, pSsn, pAction)
			{
				mCustId = pCustId;
				mMode = pMode;
				mDlg = pDlg;
				mInfo = default(T);
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mInfo = mDlg (exe, mCustId, mMode);
			}

			public T Info
			{
				get { return mInfo; }
			}
		}

		/// <summary>
		/// Passes a customer id and a string through to the delegate, and keeps the result in Info.
		/// </summary>
		private class SetupInfoExecutorSessCustStr<T> : SetupExecutorSess
		{
			long mCustId;
			string mStr;
			InfoDlgCustStr<T> mDlg;
			T mInfo;

			public SetupInfoExecutorSessCustStr (long pSessionKey, SessionManager pSsn, string pAction,
				long pCustId, string pStr, InfoDlgCustStr<T> pDlg)
				: base (pSessionKey, pSsn, pAction)
			{
				mCustId = pCustId;
				mStr = pStr;
				mDlg = pDlg;
				mInfo = default(T);
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mInfo = mDlg (exe, mCustId, mStr);
			}

			public T Info
			{
				get { return mInfo; }
			}
		}

		internal delegate void VoidDlgInfoInfo<T> (iExecutor exe, T pDeletes, T pInsUpds);

		/// <summary>
		/// Gives the delegate two values of the same type, the deletes first and then the inserts
		/// and updates.
		/// </summary>
		private class SetupVoidExecutorSessInfoInfo<T> : SetupExecutorSess
		{
			private VoidDlgInfoInfo<T> mDlg;
			T mDeletes;
			T mInsUpds;

			public SetupVoidExecutorSessInfoInfo (long pSessionKey, SessionManager pSsn, string pAction, T pDeletes, T pInsUpds,
				VoidDlgInfoInfo<T> pDlg)
				: base (pSessionKey, pSsn, pAction)
			{
				mDeletes = pDeletes;
				mInsUpds = pInsUpds;
				mDlg = pDlg;
			}

			protected override void CallDelegate (iExecutor exe)
			{
				mDlg (exe, mDeletes, mInsUpds);
			}
		}

		/// <summary>
		/// Plain holder for three values, so they can travel as a single delegate parameter.
		/// </summary>
		private class ParamAdjRetrieve
		{
			public ParamAdjRetrieve (bool p1, Mst_Cly_Off p2, long p3)
			{
				mGroupWise = p1;
				mClient = p2;
				mCoCtr = p3;
			}

			public bool mGroupWise;
			public Mst_Cly_Off mClient;
			public long mCoCtr;
		}

		/// <summary>
		/// Runs a raw query string with no session check. The resulting DataTable is left in
		/// mTable.
		/// </summary>
		private class ExecutorSelect : SetupExe
		{
			public DataTable mTable;
			public string mQuery = "";
			public ExecutorSelect (string pQuery)
			{
				mQuery = pQuery;
			}
			protected override void CallDelegate (iExecutor exe)
			{
				mTable = exe.ExecuteSelect (mQuery);
				// Logs each column's .NET type at debug level, to show how the driver typed the
				// result.
				foreach (DataColumn c in mTable.Columns) {
					sLogger.Debug ("Column Type: " + c.DataType.FullName);
				}
			}
		}

		/// <summary>
		/// Updates the Password column of the staff row whose Staff_Cd matches the escaped user
		/// name. Unless mReset is set, the old password must also match.
		/// </summary>
		private class UpdatePwdReq : SetupExe
		{
			public bool mSuccess;
			public string mUsername = string.Empty;
			public string mOldPwd = string.Empty;
			public string mNewPwd = string.Empty;

			public bool mReset = false;

			public UpdatePwdReq (string pUsr, string pOld, string pNew)
			{
				mUsername = pUsr;
				mOldPwd = pOld;
				mNewPwd = pNew;
			}

			public UpdatePwdReq (string pUsr, string pOld, string pNew, bool pReset)
				: this (pUsr, pOld, pNew)
			{
				mReset = pReset;
			}

			protected override void CallDelegate (iExecutor exe)
			{
				iUpdater updater = exe.GetUpdater (typeof(Mst_Staff));
				updater.SetValues.Add (updater.Table.TableColumns ["Password"], mNewPwd);
				AddCondition (updater.Conditions, updater.Table, "Staff_Cd", ConditionalOperator.Like,
					abstraction.tattva.Utilities.EscapeLike (mUsername));
				// In reset mode the old-password condition is left out, so only the user name
				// selects the row.
				if (!mReset) {
					AddCondition (updater.Conditions, updater.Table, "Password", 
						ConditionalOperator.Like, abstraction.tattva.Utilities.EscapeLike (mOldPwd));
				}
				int res = exe.ExecuteInsUpdDel (updater);
				// The count of rows changed decides the outcome. At 0, no row matched and mSuccess
				// stays false. At 1, it is set true. At 2 or more, the executor is rolled back and
				// mSuccess stays false.
				switch (res) {
				case 0:
					break;
				case 1:
					mSuccess = true;
					break;
				default:
					exe.Rollback ();
					break;
				}
			}
		}

		/// <summary>
		/// Selects the categories whose Grp_Id equals the given group. mCategs stays an empty array
		/// until Execute succeeds.
		/// </summary>
		private class ClyCategorySetupExe : RemoteServer.SetupExecutorSess
		{
			private long mGroupId = -1;
			public Mst_Cly_Category[] mCategs = new Mst_Cly_Category[0];

			public ClyCategorySetupExe (long pSessionKey, SessionManager pSsnMgr, string pAction, long pGroupId)
				: base (pSessionKey, pSsnMgr, pAction)
			{
				mGroupId = pGroupId;
			}

			protected override void CallDelegate (iExecutor exe)
			{
				iTable tblCategs = exe.GetTable (typeof(Mst_Cly_Category));
				iSelect selCategs = exe.GetSelector (typeof(Mst_Cly_Category));
				AddCondition (selCategs.Conditions, tblCategs, "Grp_Id", 
					ConditionalOperator.Equal, mGroupId);
				mCategs = (Mst_Cly_Category[])(object)exe.ExecuteSelect (selCategs);
			}
		}
	}

	/// <summary>
	/// Writes one zip file in the backup directory. It holds a database entry for each of the two
	/// type families plus a nested zip of report files.
	/// </summary>
	public class ZipBackup
	{
		private static DirectoryInfo BackupDir = null;

		static ILog sLogger = LogManager.GetLogger (typeof(ZipBackup));

		public static readonly string ZipReports = "reports";
		public static readonly string ZipItax = "cs0708";
		public static readonly string ZipBill = "fendavia";

		public string BkFilename
		{
			get { return BackupDir.FullName + System.IO.Path.DirectorySeparatorChar + mOptions.mFilename; }
		}

		/// <summary>
		/// Creates the backup directory on first use of the class. Exceptions here are swallowed.
		/// </summary>
		static ZipBackup ()
		{
			try {
				BackupDir = new DirectoryInfo (Constants.PathBackup);
				if (!BackupDir.Exists) {
					Directory.CreateDirectory (BackupDir.FullName);
					// Refresh updates the cached DirectoryInfo after the directory is created.
					BackupDir.Refresh ();
				}
			} catch { }
		}

		/// <summary>
		/// FileMode.Create overwrites any existing file of the same name. The password set here
		/// must match the one ZipRestore sets to read the archive.
		/// </summary>
		public ZipBackup (BackupOptions pOptions, iExecutor pExe)
		{
			exe = pExe;
			mOptions = pOptions;
			zos = new ZipOutputStream (new FileStream (BkFilename, FileMode.Create));
			zos.Password = "ZIP_PASSWORD_PLACEHOLDER";
			zos.SetLevel (9);
		}

		/// <summary>
		/// Entries go in the order data, billing, reports. FinishBackup is private, so within this
		/// class only this method finishes and closes the archive.
		/// </summary>
		public void BackupAll ()
		{
			DataBackup ();
			BillBackup ();
			ReportsBackup ();
			FinishBackup ();
		}

		BackupOptions mOptions;
		ZipOutputStream zos;
		iExecutor exe;

		/// <summary>
		/// Packs the top-level files of the reports directory into a zip held in memory. That inner
		/// zip is then stored as the single entry named by ZipReports. No entry is written if the
		/// directory is missing or empty.
		/// </summary>
		public void ReportsBackup ()
		{
			if (Directory.Exists (Constants.PathRepoCommon)) {
				string[] files = Directory.GetFiles (Constants.PathRepoCommon);
				if (files.Length > 0) {
					System.IO.MemoryStream ms = new System.IO.MemoryStream ();
					ZipOutputStream zosRep = new ZipOutputStream (ms);
					zosRep.SetLevel (9);
					foreach (string f in files) {
						PutInZipFile (zosRep, f, false, false);
					}
					zosRep.Finish ();
					// Rewinds the memory stream so the copy into the outer archive starts at its
					// first byte.
					ms.Position = 0;

					PutStreamInZipFile (zos, ZipReports, ms);

					zosRep.Close ();
				}
			} else {
				sLogger.Debug ("reports directory not found");
			}
		}

		/// <summary>
		/// All five dumps are written into the same ZipItax entry, one after another, in this
		/// order. RestoreSql later hands that whole entry to the executor as one stream.
		/// </summary>
		public void DataBackup ()
		{
			if (exe.CanBackup ()) {
				ZipEntry ent = new ZipEntry (ZipItax);
				zos.PutNextEntry (ent);
				exe.Backup (eBackupMode.Schema, zos, typeof(cyraVel.Library0708.cs0708));
				exe.Backup (eBackupMode.MasterData, zos, typeof(cyraVel.Library0708.cs0708));
				exe.Backup (eBackupMode.TransactionData, zos, typeof(cyraVel.Library0708.cs0708));
				exe.Backup (eBackupMode.MasterData, zos, typeof(cs_Fa.Library0708.cs0708));
				exe.Backup (eBackupMode.TransactionData, zos, typeof(cs_Fa.Library0708.cs0708));
			} else {
				sLogger.Debug ("executor says i can not backup");
			}
		}

		/// <summary>
		/// Writes schema, master data and transaction data for fendaVia into the single ZipBill
		/// entry.
		/// </summary>
		public void BillBackup ()
		{
			if (exe.CanBackup ()) {
				ZipEntry ent = new ZipEntry (ZipBill);
				zos.PutNextEntry (ent);
				exe.Backup (eBackupMode.Schema, zos, typeof(fendaVia));
				exe.Backup (eBackupMode.MasterData, zos, typeof(fendaVia));
				exe.Backup (eBackupMode.TransactionData, zos, typeof(fendaVia));
			} else {
				sLogger.Debug ("executor says i can not backup");
			}
		}

		private void FinishBackup ()
		{
			zos.Finish ();
			zos.Close ();
		}

		/// <summary>
		/// The entry is named by the file name alone, so the directory part is dropped.
		/// ReportsBackup passes false for both flags, leaving the stream open and the source file
		/// in place.
		/// </summary>
		private void PutInZipFile (ZipOutputStream zos, string fname, bool closeZipFile, bool deleteSourceFile)
		{
			FileInfo fi = new FileInfo (fname);

			FileStream fs = File.OpenRead (fname);
			PutStreamInZipFile (zos, fi.Name, fs);

			if (closeZipFile) {
				zos.Finish ();
				zos.Close ();
			}
			if (deleteSourceFile) {
				File.Delete (fname);
			}
		}

		/// <summary>
		/// Closes the source stream once its entry is complete. Callers must not use it afterwards.
		/// </summary>
		private void PutStreamInZipFile (ZipOutputStream zos, string fname, Stream fs)
		{
			ZipEntry ent = new ZipEntry (fname);
			zos.PutNextEntry (ent);
			Utilities.StreamTransfer (fs, false, zos, false);
			zos.CloseEntry ();
			fs.Close ();
		}
	}

	/// <summary>
	/// Reads an archive written by ZipBackup from the given stream. It restores only the parts
	/// chosen in RestoreOptions.
	/// </summary>
	public class ZipRestore
	{
		public ZipRestore (RestoreOptions pOptions, iExecutor pExe, Stream pStream)
		{
			mBackupFileStream = pStream;

			mOptions = pOptions;
			exe = pExe;
			mZipFile = new ZipFile (mBackupFileStream);
			mZipFile.Password = "ZIP_PASSWORD_PLACEHOLDER";
		}

		/// <summary>
		/// Restores in the fixed order tax, billing, reports, for whichever options are set.
		/// </summary>
		public void Restore () // throws exception
		{
			if (mOptions.mRestoreTax) {
				RestoreTax ();
			}
			if (mOptions.mRestoreBilling) {
				RestoreBilling ();
			}
			if (mOptions.mRestoreReports) {
				RestoreReports ();
			}
		}

		private void Close ()
		{
			try {
				mZipFile.Close ();
			} catch { }
		}

		/// <summary>
		/// The reports entry is itself a zip. It is copied into a MemoryStream because ZipFile
		/// needs a stream it can seek, which an entry's input stream is not. A missing entry is
		/// skipped quietly.
		/// </summary>
		private void RestoreReports ()
		{
			ZipEntry ent = mZipFile.GetEntry (ZipBackup.ZipReports);
			if (ent != null) {
				Stream reportsMemoryStream = mZipFile.GetInputStream (ent);
				MemoryStream reportsMemoryCopyStream = new MemoryStream ();
				cyraVel.Library0708.UtilsMain.StreamTransfer (reportsMemoryStream, reportsMemoryCopyStream, false);
				ZipFile reportsZipFile = new ZipFile (reportsMemoryCopyStream);
				Directory.CreateDirectory (Constants.PathRepoCommon);
				string path = System.IO.Path.GetFullPath (Constants.PathRepoCommon);
				// The trailing separator makes the prefix check below reject sibling folders.
				// Without it, a target in "/data/reports2" would still pass a check for
				// "/data/reports".
				if (!path.EndsWith (System.IO.Path.DirectorySeparatorChar.ToString ())) {
					path += System.IO.Path.DirectorySeparatorChar;
				}
				foreach (ZipEntry reportEntry in reportsZipFile) {
					// GetFullPath resolves ".." in entry names. An entry named "../x.rpt" resolves
					// outside the reports path, fails the StartsWith test, and is skipped.
					string target = System.IO.Path.GetFullPath (path + reportEntry.Name);
					if (!target.StartsWith (path, StringComparison.OrdinalIgnoreCase)) {
						continue;
					}
					FileStream fileCopyStream = new FileStream (target, FileMode.Create);
					Stream reportZipStream = reportsZipFile.GetInputStream (reportEntry);
					cyraVel.Library0708.UtilsMain.StreamTransfer (reportZipStream, fileCopyStream, false);
					fileCopyStream.Close ();
				}
			}
		}

		RestoreOptions mOptions;
		ZipFile mZipFile;
		iExecutor exe;

		Stream mBackupFileStream;

		private void RestoreTax ()
		{
			RestoreSql (ZipBackup.ZipItax);
		}

		private void RestoreBilling ()
		{
			RestoreSql (ZipBackup.ZipBill);
		}

		/// <summary>
		/// Looks up the entry by the same name ZipBackup wrote and passes its whole stream to the
		/// executor's Restore.
		/// </summary>
		private void RestoreSql (string sqlname)
		{
			ZipEntry ent = mZipFile.GetEntry (sqlname);
			Stream stm = mZipFile.GetInputStream (ent);
			exe.Restore (stm);
			stm.Close ();
		}
	}
}
