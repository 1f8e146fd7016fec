/*
 * Declares the operations a remote enterprise server offers: license lookup, bulk data retrieval,
 * named file storage, and backup and restore. Every member except GetLicenseData takes a session
 * key first.
 */
using System;

using cyraVel.Common0708;

namespace cyraVel.Library0708 {
	public interface iBasicEnterpriseRemoteServer {
		LicensedClient GetLicenseData();
		/// <summary>
		/// The untyped Array result leaves callers to cast its elements themselves.
		/// </summary>
		Array RetrieveAllData(long pSessionKey, Type pType);
		void SaveFileWithServer(long pSessionKey, string pName, byte[] pFileData, bool pOverwrite);
		void DeleteOpFileFromServer(long pSessionKey, string sFileNm);
		ServerFileInfo[] GetFilesSavedWithServer(long pSessionKey);
		byte[] GetFileFromServer(long pSessionKey, string pName);
		byte[] Backup(long pSessionKey, BackupOptions pOptions);
		void Restore(long pSessionKey, RestoreOptions pOptions, byte[] pFileBytes);
		byte[] FileBackup(long pSessionKey, long pCustId);
		void FileRestore(long pSessionKey, FileRestoreOptions pOptions);
	}
}
