/*
 * Acts as the client-side data layer: nearly every member forwards one call to the remote server
 * proxy that the connectivity object supplies, and adds the session key from the LoginInfo that
 * Login stores. Login therefore has to succeed first, because most methods read
 * mLoginInfo.SessionKey without checking it, and the per-client methods also need CurrentClient
 * set because they pass its Cust_Id. The save methods for the return modules, Salary through
 * Minor, call CheckReturnFinalised first, so a finalised return throws before any server call.
 * Many retrieve methods merge the in-memory list of unsaved particular items, filled by
 * AddNewParticItem, into the MasterParticNotes they get back. HandleException turns failures into
 * user-facing ExceptionInfo and can log the user out or disconnect through the client interface.
 */
using System.IO;

using cyraVel.Common0708;
using cyraVel.Library;
using abstraction.tattva.sql;
using System.Collections.Generic;

namespace cyraVel.Library0708 {
    
    /// <summary>
    /// One instance holds one login and one current client at a time, and all the client-scoped
    /// calls below read that state.
    /// </summary>
    public class EntClientDataManager : iClientDataManager {
        #region Object Level Variables
        /// <summary>
        /// Supplies the remote proxy and the connection state. The RemoteServer property reads it
        /// on every call rather than caching a proxy, so a reconnect made through this object is
        /// picked up by the next call.
        /// </summary>
        private iServerConnectivity mServerConn;
        /// <summary>
        /// Null until Login succeeds, and set back to null by Logout and by a Login that fails with
        /// an unexpected error. IsLoggedIn and Permit check it, but most other methods dereference
        /// it directly and assume a login has happened.
        /// </summary>
        private LoginInfo mLoginInfo;
        /// <summary>
        /// The UI callback: it receives LoginSuccess after a login, Logout on an invalid session,
        /// HandleException for socket failures during logout or unlock, and provides ServerConn for
        /// the disconnect in HandleException.
        /// </summary>
        private iClientInterface mClientInterface;
        /// <summary>
        /// Backing field for CurrentClient. Assign through the property so that NewClient
        /// subscribers are notified. MinorSave reads the field directly.
        /// </summary>
        private Mst_Cly_Off mCurrentClient;
        /// <summary>
        /// Unsaved particular items collected by AddNewParticItem. This class only adds to the
        /// list, and several retrieve methods merge it into the notes they return. It is also
        /// exposed through NewParticItemsList.
        /// </summary>
        MstParticList mNewParticItems = new MstParticList();
        #endregion
        #region Constructor
        /// <summary>
        /// The constructor only stores its collaborators. It neither connects nor logs in, so
        /// mLoginInfo stays null until Login is called.
        /// </summary>
        public EntClientDataManager(iClientInterface pClientInterface, iServerConnectivity lSrvrConn) {
            this.mClientInterface = pClientInterface;
            this.mServerConn = lSrvrConn;
        }
        
        #endregion
        /// <summary>
        /// Convenience accessor so each forwarding call reads the current proxy from the
        /// connectivity object.
        /// </summary>
        private iEnterpriseRemoteServer RemoteServer {
            get {
                return this.mServerConn.RemoteServer;
            }
        }
        /// <summary>
        /// Turns any exception into the caption, message and flags shown to the user. The first
        /// matching branch wins. If any earlier exception type derives from CyraVelBaseException,
        /// it must stay above that branch, or it would get the generic caption.
        /// </summary>
        public ExceptionInfo HandleException(System.Exception pExc) {
            // Built from the original exception. The branches below only override the caption,
            // message and flags, so a field a branch does not set keeps whatever ExceptionInfo
            // gave it.
            ExceptionInfo lInfo = new ExceptionInfo(pExc);

            // For a remote server error, the caption is the exception's own message. Only an
            // SqlException inner exception gets further treatment, and any other inner exception
            // keeps the defaults.
            if (pExc is RemoteServerException) {
                lInfo.Caption = pExc.Message;
                if (pExc.InnerException is SqlException) {
                    SqlException lSqlEx = (SqlException)pExc.InnerException;
                    // Connect or create failures on the database get a retry hint and no email.
                    // Any other SQL error is flagged for email, shows details, and uses the
                    // messages that UtilsErrors.GetMessages gathers from the inner exception.
                    if ((lSqlEx.ErrorCode == ErrorCode.CanNotConnectToDatabase) ||
                        (lSqlEx.ErrorCode == ErrorCode.CanNotCreateDatabase)) {
                        //Error while Connecting to the Database 
                        lInfo.Caption = "Check Database Connectivity !!";
                        lInfo.Message = "Could not Connect to the Database !!\r\n\r\nEnsure that the Database is Up & Retry . . .";
                    }
                    else {
                        lInfo.SendEmail = true;
                        lInfo.ShowDetails = true;
                        lInfo.Message = UtilsErrors.GetMessages(pExc.InnerException);
                    }
                }
            }

            else if (pExc is ClientCountExceededException) {
                // Raised by the server when a session limit is reached. Login rethrows it
                // unchanged so that it reaches this branch and is not wrapped as a connection
                // failure.
                lInfo.Caption = "Maximum Client Sessions Active !!";
                lInfo.Message = "More user sessions can not be created...\nContact Brightline Soft to Upgrade your license !!!";
            }

            else if (pExc is AuthenticationException) {
                lInfo.Caption = "Authentication Exception !!";
                lInfo.Message = "The Username / Password given is not Correct !!\n\nPlease Login Correctly . . .";
            }

            else if (pExc is InvalidSessionException) {
                // Handling this exception has a side effect: the client interface logs the user
                // out before the info is even returned to the caller.
                mClientInterface.Logout();
                lInfo.Caption = "Invalid Session Exception !!";
                lInfo.Message = "SESSION IS INVALID, YOU WILL HAVE TO LOGIN AGAIN . . .";
            }

            else if (pExc is ModuleLockedException) {
                lInfo.Caption = "MODULE IN USE !!";
                lInfo.Message = "MODULE IS IN USE BY ANOTHER USER, YOU CAN NOT ACCESS IT RIGHT NOW\n\nSORRY !! For the Inconvenience . . .";
            }

            else if (pExc is ServerConnectionFailureException
                || pExc is System.Net.Sockets.SocketException) {
                // The disconnect is attempted inside its own try/catch, so a second failure while
                // disconnecting cannot replace the error that is being reported.
                try {
                    mClientInterface.ServerConn.DisconnectFromServer();
                }
                catch { }
                lInfo.Caption = "Server Not Connected !!";
                lInfo.ShowDetails = true;
            }

            else if (pExc is CyraVelBaseException) {
                // A plain CyraVelBaseException, such as the finalised-return error from
                // CheckReturnFinalised, gets a generic caption and no details. Its message is not
                // overridden here.
                lInfo.Caption = "CyraVel Error";
                lInfo.ShowDetails = false;
            }

            else if (pExc is ServerStatusException) {
                ServerStatusException lSsEx = (ServerStatusException)pExc;
                ServerState lStatus = lSsEx.ServerStatus;
                // The caption and message are fixed text whatever the reported server state is.
                lInfo.Caption = "Server is Initialising";
                lInfo.Message = "Server is not ready.\nPlease try after some time";
            }

            else {
                // The fallback for any type not matched above. It is flagged for email and shows
                // details, just like an unexpected SQL error.
                lInfo.Caption = "Unknown Error has Occured !!";
                lInfo.SendEmail = true;
                lInfo.ShowDetails = true;
            }
            return lInfo;
        }

        public System.Array RetrieveAllData(System.Type pType) {
            // pType tells the server which entity type to load. The result is an untyped
            // System.Array that callers must cast to the element type they asked for.
            System.Array lArray = RemoteServer.RetrieveAllData(
                this.mLoginInfo.SessionKey, pType);
            return lArray;
        }
        public System.Data.DataTable Query(string pQuery) {
            // The query text goes to the server as-is along with the session key, and the server's
            // result comes back as a DataTable.
            return RemoteServer.ExecuteSelect(this.mLoginInfo.SessionKey, pQuery);
        }
        public ServerFileInfo[] GetFilesSavedWithServer() {
            return this.RemoteServer.GetFilesSavedWithServer(this.mLoginInfo.SessionKey);
        }
        public void SaveFileWithServer(string pFilename, string pLocalFilePath, bool pOverwrite) {
            byte[] lBytes = new byte[] { };
            FileStream lFs = null;
            try {
                FileInfo lFileInf = new FileInfo(pLocalFilePath);
                // The buffer is sized from the file length on disk, so the whole file is held in
                // memory and sent in one SaveFileWithServer call together with the overwrite flag.
                lBytes = new byte[lFileInf.Length];
                lFs = new FileStream(lFileInf.FullName, FileMode.Open, FileAccess.Read);
                lFs.Read(lBytes, 0, lBytes.Length);
                RemoteServer.SaveFileWithServer(this.mLoginInfo.SessionKey, pFilename, lBytes, pOverwrite);
            }
            finally {
                // The stream is closed in finally even when the upload throws, and errors from
                // Close are swallowed so they cannot mask the upload exception.
                if (lFs != null) {
                    try {
                        lFs.Close();
                    }
                    catch { }
                }
            }
        }
        public FileInfo GetFileFromServer(string filename) {
            // Example: a filename of "a.xml" gives PathRepoTemp, then the separator, then
            // "temp_a.xml". FileMode.Create truncates any earlier download with the same name, and
            // it creates the file before the server call runs.
            FileInfo lFileInfo = new FileInfo(Common0708.Constants.PathRepoTemp + Path.DirectorySeparatorChar + "temp_" + filename);
            using (FileStream lFileStrm = new FileStream(lFileInfo.FullName, FileMode.Create, FileAccess.Write)) {
                byte[] lBytes = RemoteServer.GetFileFromServer(this.mLoginInfo.SessionKey, filename);
                lFileStrm.Write(lBytes, 0, lBytes.Length);
            }
            // Refresh reloads the FileInfo's cached attributes after the write, so the returned
            // object reports the downloaded file as it now is.
            lFileInfo.Refresh();
            return lFileInfo;
        }

        public void DeleteOpFileFromServer(string sFileNm) {
            this.RemoteServer.DeleteOpFileFromServer(this.mLoginInfo.SessionKey, sFileNm);
        }

        /// <summary>
        /// Needs no session key. It tries one connect when disconnected, and if that still leaves
        /// no connection it returns quietly without resetting anything.
        /// </summary>
        public void ResetAdminPwd() {
            //Client Received the Event for the Server Disconnected
            if (!this.mServerConn.ServerIsConnected) {
                this.mServerConn.ConnectToServer();
            }
            if (this.mServerConn.ServerIsConnected) {
                 this.RemoteServer.ResetAdminPwd();
            }
        }

        /// <summary>
        /// If the single connect attempt fails, the method returns without throwing and without
        /// setting mLoginInfo, so callers must check IsLoggedIn. LoginSuccess is called only after
        /// mLoginInfo has been assigned.
        /// </summary>
        public void Login(string pUsr, string pPwd) {
            //Client Received the Event for the Server Disconnected
            if (!this.mServerConn.ServerIsConnected) {
                this.mServerConn.ConnectToServer();
            }

            if (this.mServerConn.ServerIsConnected) {
                try {
                    this.mLoginInfo = RemoteServer.Login(pUsr, pPwd);
                    mClientInterface.LoginSuccess();
                }
                catch (ServerStatusException) {
                    // Server status, client count and authentication errors are rethrown
                    // unchanged, so HandleException can show their specific captions instead of a
                    // connection error.
                    throw;
                }
                catch (ClientCountExceededException) {
                    throw;
                }
                catch (AuthenticationException) {
                    throw;
                }
                catch (System.Exception pExc) {
                    // Any other failure, including one thrown by LoginSuccess after the server
                    // login worked, clears the login. It is then wrapped as a connection failure,
                    // which HandleException answers by disconnecting.
                    this.mLoginInfo = null;
                    throw new ServerConnectionFailureException(pExc);
                }
            }
        }

        public bool IsLoggedIn {
            get {
                // This only checks local state. It does not ask the server whether the session is
                // still valid.
                return (this.mLoginInfo != null);
            }
        }
        public void Logout() {
            try {
                // Logout is not guarded by IsLoggedIn, so it expects a prior successful Login.
                RemoteServer.Logout(mLoginInfo.SessionKey);
            }
            catch (System.Net.Sockets.SocketException pExcSckt) {
                // A socket error is reported through the client interface and not rethrown. Other
                // exceptions still propagate after finally runs.
                mClientInterface.HandleException(new ServerConnectionFailureException(pExcSckt));
            }
            finally {
                // Clearing in finally means the client counts as logged out even when the server
                // call failed.
                this.mLoginInfo = null;
            }
        }
        public LoginInfo LoginInfo {
            get {
                return this.mLoginInfo;
            }
        }
        public bool UpdatePassword(
            string pUsername,
            string pOldPwd,
            string pNewPwd) {
            // Returns false when no connection could be made. Otherwise it returns the server's
            // answer. It sends username and old password instead of a session key, so it works
            // before login.
            bool lPwdUpdatedOk = false;
            //Client Received the Event for the Server Disconnected
            if (!this.mServerConn.ServerIsConnected) {
                this.mServerConn.ConnectToServer();
            }
            if (this.mServerConn.ServerIsConnected) {
                lPwdUpdatedOk = RemoteServer.UpdatePassword(
                pUsername, pOldPwd, pNewPwd);
            }
            return lPwdUpdatedOk;
        }

        public LoginInfo[] GetUserSessions() {
            // Needs no session key, so it does not depend on a prior login.
            return RemoteServer.GetUserSessions();
        }
        
        #region Client Information
        /// <summary>
        /// Explicit backing delegate for NewClient, so the CurrentClient setter can invoke the
        /// event directly.
        /// </summary>
        private DataMgrHandler NewClientHandler;
        public event DataMgrHandler NewClient {
            add {
                NewClientHandler += value;
            }
            remove {
                NewClientHandler -= value;
            }
        }

        public Mst_Cly_Off CurrentClient {
            get {
                return mCurrentClient;
            }
            set {
                // Every assignment raises NewClient, including null or the same client again.
                // Handlers receive this manager, not the client.
                mCurrentClient = value;
                //Fire the Event of a New Client being Assosiated . . .
                if (NewClientHandler != null) {
                    NewClientHandler(this);
                }
            }
        }
        public long ClientSave(Mst_Cly_Off pClyOff) {
            // Returns the long value the server gives back for the saved client.
            return RemoteServer.ClientSave(this.mLoginInfo.SessionKey, pClyOff);
        }
        public void ClientUpdate(Mst_Cly_Off pClyOff) {
            RemoteServer.ClientUpdate(this.mLoginInfo.SessionKey, pClyOff);
        }
        public void ClientDelete(Mst_Cly_Off pClyOff) {
            RemoteServer.ClientDelete(this.mLoginInfo.SessionKey, pClyOff);
        }
        public Mst_Cly_Off[] ClientsRetrieve() {
            Mst_Cly_Off[] pCustTable = RemoteServer.ClientsRetrieve(
                this.mLoginInfo.SessionKey);
            return pCustTable;
        }
        public Library.Mst_Cly_Off[] ClientsRetrieve(bool pRetrievePrevoius) {
            Library.Mst_Cly_Off[] pCustTable = RemoteServer.ClientsRetrieve(
                this.mLoginInfo.SessionKey, pRetrievePrevoius);
            return pCustTable;
        }

        public Mst_Cly_Off ClientRetrieve(long pCustId) {
            Mst_Cly_Off mMst_Cly_Off = RemoteServer.ClientRetrieve(
                this.mLoginInfo.SessionKey, pCustId);
            return mMst_Cly_Off;
        }
        public bool ChangeFileNo(long pCustId, string pNewCustCd) {
            return RemoteServer.ChangeFileNo(this.mLoginInfo.SessionKey, pCustId, pNewCustCd);
        }
        public void LockFileNo(Mst_Cly_Off pClient) {
            RemoteServer.LockFileNo(this.mLoginInfo.SessionKey, pClient);
        }
        

        public bool CheckReturnFinalised() {
            // The parameterless form throws, which is what every return-module save relies on.
            return CheckReturnFinalised(true);
        }
        public bool CheckReturnFinalised(bool pThrow) {
            // With no current client the return counts as not finalised.
            bool pIsFinalised = false;
            if (CurrentClient != null) {
                pIsFinalised = CurrentClient.ReturnIsFinalised;
            }
            if (pIsFinalised) {
                if (pThrow) {
                    // With pThrow true this throws instead of returning true. In the default form
                    // the method can therefore only return false. A save calling it either
                    // proceeds or throws, and the CyraVelBaseException reaches the caller and
                    // HandleException.
                    throw (new CyraVelBaseException("Return is Finalised  !!   No More Modifications will be Allowed . . ."));
                }
            }
            return pIsFinalised;
        }
        #endregion

        #region General Information
        public GiClyInfo GenInfoRetrieve() {
            // Needs CurrentClient set. GenInfoSave below sends the same client id without a
            // finalised check.
            GiClyInfo lInfo = RemoteServer.GenInfoRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }

        public void GenInfoSave(GiClyInfo lInfo) {
            RemoteServer.GenInfoSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
        }
        #endregion

        #region Category
        public Mst_Cly_Category[] ClyCategoryRetrieveByGroup(
            long pGroupId) {
            // The group id selects which categories the server returns. ClyCategorySave sends the
            // whole array for that group.
            return RemoteServer.ClyCategoryRetrieveByGroup(mLoginInfo.SessionKey, pGroupId);
        }
        public void ClyCategorySave(Mst_Cly_Category[] pCategs,
            long pGroupId) {
            RemoteServer.ClyCategorySave(mLoginInfo.SessionKey, pCategs, pGroupId);
        }
        #endregion
        #region Anxure Notes
        public Mst_Anx_Notes[] MstAnxNotesRetrieve() {
            return RemoteServer.MstAnxNotesRetrieve(mLoginInfo.SessionKey);
        }
        public void MstAnxNotesSave(Mst_Anx_Notes[] pDeletes, Mst_Anx_Notes[] pInsUpds) {
            // Deleted and inserted-or-updated notes are sent together in one call as separate
            // arrays.
            RemoteServer.MstAnxNotesSave(mLoginInfo.SessionKey,
                pDeletes, pInsUpds);
        }
        #endregion

        #region Master Particulars
        public Mst_Partic[] MstParticRetrieve() {
            return RemoteServer.MstParticRetrieve(
                mLoginInfo.SessionKey);
        }
        public void MstParticSave(Mst_Partic[] pDeletes, Mst_Partic[] pInsUpds) {
            // Same split as the notes save: deletes and inserts/updates are passed to the server
            // as two arrays.
            RemoteServer.MstParticSave(
                mLoginInfo.SessionKey, pDeletes, pInsUpds);
        }
        public bool AddNewParticItem(string pItem, int pCategory, string[] pList) {
            bool lNewItem = true;
            // string.Equals(string) is an ordinal, case-sensitive comparison. For example, "rent"
            // does not match "Rent" and counts as new.
            for (int i = 0; i < pList.Length; i++) {
                if (pList[i].Equals(pItem)) {
                    lNewItem = false;
                    break;
                }
            }
            // An item that is new to pList but already pending in mNewParticItems still returns
            // true, yet is not added a second time.
            if (lNewItem
                && !Mst_Partic.ParticListHasItem(mNewParticItems, pItem)) {
                // Example: pList {"Rent","Bonus"}, pItem "Tips", pCategory 4 gives a return of
                // true, and a Mst_Partic(4, "Tips") is queued when it is not already pending.
                mNewParticItems.Add(new Mst_Partic(pCategory, pItem));
            }
            return lNewItem;
        }
        public MstParticList NewParticItemsList {
            // Returns the same list object this manager merges from, not a snapshot.
            get { return this.mNewParticItems; }
        }
        Mst_Partic[] CombineUnsavedParticNotes(Mst_Partic[] pDbItems,
            int pCategPartic) {
            
            // Starts from a copy of the server items, so pDbItems must not be null, or the List
            // constructor throws ArgumentNullException.
            List<Mst_Partic> lItms = new List<Mst_Partic>(pDbItems);
            foreach (Mst_Partic lItm in mNewParticItems) {
                // Pending items of the requested category or of category 1 are appended after the
                // server items, with no check for duplicates. Example: pending categories 5, 1, 3
                // with pCategPartic 5 adds the first two.
                if (lItm.Modul_Categ == pCategPartic ||
                    lItm.Modul_Categ == 1) {
                    lItms.Add(lItm);
                }
            }
            return lItms.ToArray();
        }
        #endregion

        #region Groups
        public GroupInfo GroupsRetrieve() {
            return RemoteServer.GroupsRetrieve(mLoginInfo.SessionKey);
        }
        public Library.GroupInfo GroupsRetrieve(bool pPrevRetrieve) {
            // The boolean flag is passed through unchanged, as in the client overload of
            // ClientsRetrieve.
            return RemoteServer.GroupsRetrieve(
                mLoginInfo.SessionKey, pPrevRetrieve);
        }
        public void GroupSave(GroupInfo pInfo) {
            RemoteServer.GroupSave(
                mLoginInfo.SessionKey, pInfo);
        }
        public void GroupDelete(GroupInfo pInfo) {
            RemoteServer.GroupDelete(
                mLoginInfo.SessionKey, pInfo);
        }
        #endregion
        #region Staff Login Details
        public StaffInfo StaffRetrieve() {
            // Staff, user parameters and groups are scoped only by the session key, not by
            // CurrentClient.
            return RemoteServer.StaffRetrieve(mLoginInfo.SessionKey);
        }
        public void StaffSave(StaffInfo pInfo) {
            RemoteServer.StaffSave(
                mLoginInfo.SessionKey, pInfo);
        }
        public void StaffDelete(StaffInfo pInfo) {
            RemoteServer.StaffDelete(
                mLoginInfo.SessionKey, pInfo);
        }
        public UserParamInfo UserParamRetrieve() {
            return RemoteServer.UserParamRetrieve(
                mLoginInfo.SessionKey);
        }
        public void UserParamSave(UserParamInfo lInfo) {
            RemoteServer.UserParamSave(
                mLoginInfo.SessionKey, lInfo);
        }
        #endregion
        #region Salary
        public SalaryInfo SalaryRetrieve() {
            // Needs CurrentClient. Afterwards MasterParticNotes is replaced by the result of
            // mNewParticItems.AppendToArray with category 2.
            SalaryInfo lInfo = RemoteServer.SalaryRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 2);
            return lInfo;
        }
        public void SalarySave(SalaryInfo lInfo) {
            // This throws before the server call when the current client's return is finalised. It
            // continues only when the return is not finalised.
            if (!this.CheckReturnFinalised()) {
                RemoteServer.SalarySave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region HP
        public HpInfo SopRetrieve() {
            // Unlike Salary, the SOP and OHP retrieves return the server data without merging
            // pending particular items.
            HpInfo lInfo = RemoteServer.SopRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }
        public void SopSave(HpInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.SopSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        public HpInfo OhpRetrieve() {
            HpInfo lInfo = RemoteServer.OhpRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }
        public void OhpSave(HpInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.OhpSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region BP
        public BpInfo BpRetrieve() {
            // Category 4 is passed to AppendToArray, the same category the SPF, URF and pension
            // income retrieves use.
            BpInfo lInfo = RemoteServer.BpRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 4);
            return lInfo;
        }
        public void BpSave(BpInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.BpSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region SPf
        public SpfInfo SpfRetrieve() {
            SpfInfo lInfo =RemoteServer.SpfRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 4);
            return lInfo;
        }
        public void SpfSave(SpfInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.SpfSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region URF
        public UrfInfo UrfRetrieve() {
            UrfInfo lInfo =RemoteServer.UrfRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 4);
            return lInfo;
        }
        public void UrfSave(UrfInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.UrfSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region PENSION INCOME
        public PiInfo PiRetrieve() {
            PiInfo lInfo = RemoteServer.PiRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 4);
            return lInfo;
        }
        public void PiSave(PiInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.PiSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region PARTNERSHIP BUSINESS
        public PtnrBInfo PtnrBRetrieve() {
            PtnrBInfo lInfo = RemoteServer.PtnrBRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }
        public PtnrBInfo PbPartnerData(long pPartnerCustId) {
            // Loads data for the given partner id rather than CurrentClient, so it works without a
            // current client.
            PtnrBInfo lInfo = RemoteServer.PbPartnerData(mLoginInfo.SessionKey, pPartnerCustId);
            return lInfo;
        }
        public void PtnrBSave(PtnrBInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.PtnrBSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region Business Profession
        public SpecInfo SiRetrieve(int pYear_CN) {
            // The year value is passed straight through with the current client's id.
            return RemoteServer.SiRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id, pYear_CN);
        }
        public void SiSave(SpecInfo pInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.SiSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, pInfo);
            }
        }
        #endregion
        #region Capital Gains
        public CgInfo CgRetrieve(int pYear_CN) {
            CgInfo lInfo = RemoteServer.CgRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id, pYear_CN);
            // The only retrieve that uses CombineUnsavedParticNotes. Pending items of category 5
            // and of category 1 are appended, while CgDiRetrieve passes category 5 to
            // AppendToArray.
            lInfo.MasterParticNotes = CombineUnsavedParticNotes(lInfo.MasterParticNotes,
                5);
            return lInfo;
        }
        public void CgSave(CgInfo pInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.CgSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, pInfo);
            }
        }
        public CgDiInfo CgDiRetrieve() {
            CgDiInfo lInfo = RemoteServer.CgDiRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 5);
            return lInfo;
        }
        public void CgDiSave(CgDiInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.CgDiSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region Other Income from Specified Sources
        public IfosInfo IfosRetrieve() {
            IfosInfo lInfo = RemoteServer.IfosRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            // Income from other sources uses category 6, and deductions below use category 7.
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 6);
            return lInfo;
        }
        public void IfosSave(IfosInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.IfosSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region Deductions
        public D6aInfo D6aRetrieve() {
            D6aInfo lInfo = RemoteServer.D6aRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 7);
            return lInfo;
        }
        public void D6aSave(D6aInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.D6aSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion

        #region Add Aggregate IF u/s 57(iia) and Add Aggregate Of other income chargeable @ Special Rates
        public AgrAopInfo AgrAopRetrieve() {
            AgrAopInfo lInfo = RemoteServer.AgrAopRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }
        public void AgrAopSave(AgrAopInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.AgrAopSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion

        #region Computation of Total Taxable Income
        public XmptIncmInfo XmptIncmRetrieve() {
            XmptIncmInfo lInfo = RemoteServer.XmptIncmRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            // Exempt income merges with category 1, while Xmpt11Retrieve below uses category 2.
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 1);
            return lInfo;
        }
        public void XmptIncmSave(XmptIncmInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.XmptIncmSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion

        #region Computation of Tax Payable and Refund
        public Xmpt11Info Xmpt11Retrieve() {
            Xmpt11Info lInfo = RemoteServer.Xmpt11Retrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 2);
            return lInfo;
        }
        public void Xmpt11Save(Xmpt11Info lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.Xmpt11Save(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion

        #region Assets and Liabilities
        public AstPdInfo AstPdRetrieve() {
            AstPdInfo lInfo = RemoteServer.AstPdRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            // Assets and liabilities use category 8, as do the challan and service tax challan
            // retrieves.
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 8);
            return lInfo;
        }
        public void AstPdSave(AstPdInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.AstPdSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }

        #endregion
        #region Challans / PANSs 26AS - Masters
        public ChllnInfo ChllnRetrieve(int pChllnMode) {
            // The mode is passed through with the current client's id, and pending items of
            // category 8 are merged into the result.
            ChllnInfo lInfo = RemoteServer.ChllnRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id, pChllnMode);
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 8);
            return lInfo;
        }
        public void ChllnSave(ChllnInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.ChllnSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        public Anx_Tax_Pd_Ast[] ChllnAllRetrieve() {
            // Loads challans for the session without a customer id, so no current client is
            // needed.
            return RemoteServer.ChllnAllRetrieve(mLoginInfo.SessionKey);
        }
        #endregion
        #region Documents
        public DocsInfo DocsRetrieve() {
            DocsInfo lInfo = RemoteServer.DocsRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }
        public void DocsSave(DocsInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.DocsSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region Unabsorbed Loss

        public UalInfo UnaLossRetrieve() {
            return RemoteServer.UnaLossRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
        }
        public void UnaLossSave(UalInfo lInfo) {
            if (!this.CheckReturnFinalised()) {
                RemoteServer.UnaLossSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
            }
        }
        #endregion
        #region Minor Details
        public MinorInfo MinorRetrieve() {
            return RemoteServer.MinorRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
        }
        public void MinorSave(MinorInfo pInfo) {
            if (!this.CheckReturnFinalised()) {
                // Reads the field mCurrentClient directly, so a null current client fails here the
                // same way as through the property.
                RemoteServer.MinorSave(mLoginInfo.SessionKey, mCurrentClient.Cust_Id, pInfo);
            }
        }
        #endregion
        #region Appointment
        public AppntmtInfo AppntmtRetrieve() {
            // Appointments are keyed by the logged-in staff id, not the current client, so the
            // login must carry Staff.
            AppntmtInfo lInfo = RemoteServer.AppntmtRetrieve(mLoginInfo.SessionKey, mLoginInfo.Staff.Staff_Id);
            return lInfo;
        }
        public void AppntmtSave(AppntmtInfo lInfo) {
            RemoteServer.AppntmtSave(mLoginInfo.SessionKey, mLoginInfo.Staff.Staff_Id, lInfo);
        }
        #endregion
        #region Library
        public LibrryInfo LibrryRetrieve() {
            LibrryInfo lInfo = RemoteServer.LibrryRetrieve(mLoginInfo.SessionKey);
            return lInfo;
        }
        public void LibrrySave(LibrryInfo lInfo) {
            RemoteServer.LibrrySave(mLoginInfo.SessionKey, lInfo);
        }
        #endregion
        #region In Out
        public InOutInfo InOutRetrieve() {
            InOutInfo lInfo = RemoteServer.InOutRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }
        public void InOutSave(InOutInfo lInfo) {
            // In Out and the modules after it save without CheckReturnFinalised, so they still
            // write when the return is finalised.
            RemoteServer.InOutSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id,  lInfo);
        }
        #endregion
        #region Cite1
        public AdvTxCalInfo AdvTxCalRetrieve() {
            AdvTxCalInfo lInfo = RemoteServer.AdvTxCalRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }
        public void AdvTxCalSave(AdvTxCalInfo lInfo) {
            RemoteServer.AdvTxCalSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id,  lInfo);
        }
        #endregion
        #region Final Values
        public void FnlValsSave(FnlValsInfo pInfo) {
            // The current client id is not passed here. Only the session key and the info object
            // are sent.
            RemoteServer.FnlValsSave(mLoginInfo.SessionKey, pInfo);
        }

        public Anx_Fnl_Vals[] FnlValsRetrieve(long pCustId) {
            // The overload with an id loads one customer's final values, and the one without an id
            // is scoped only by session.
            return RemoteServer.FnlValsRetrieve(mLoginInfo.SessionKey, pCustId);
        }
        public Anx_Fnl_Vals[] FnlValsRetrieve() {
            return RemoteServer.FnlValsRetrieve(mLoginInfo.SessionKey);
        }

        #endregion
        #region Fbt
        public FbtInfo FbtRetrieve(int pYear_CN) {
            FbtInfo lInfo = RemoteServer.FbtRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id, pYear_CN);
            return lInfo;
        }
        public Fbt_Return_Filed[] FbtRetrieveRetFylg(int pYear_CN) {
            // Scoped by year and session only, not by the current client.
            return RemoteServer.FbtRetrieveRetFylg(mLoginInfo.SessionKey, pYear_CN);
        }
        public void FbtSave(FbtInfo lInfo) {
            RemoteServer.FbtSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id,  lInfo);
        }
        #endregion
        #region Distributed Profits
        public DstrbtProfInfo CoDstrbtdProfRetrieve(int pMode) {
            DstrbtProfInfo lInfo = RemoteServer.CoDstrbtdProfRetrieve(mLoginInfo.SessionKey,
                CurrentClient.Cust_Id, pMode);
            return lInfo;
        }
        public void CoDstrbtdProfSave(DstrbtProfInfo lInfo) {
            RemoteServer.CoDstrbtdProfSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id,  lInfo);
        }
        #endregion
        #region TDS
        public TdsSalInfo TdsSal_Retrieve(int pMode) {
            TdsSalInfo lInfo = RemoteServer.TdsSal_Retrieve(mLoginInfo.SessionKey,
                CurrentClient.Cust_Id, pMode);
            return lInfo;
        }
        public void TdsSal_Save(TdsSalInfo lInfo) {
            RemoteServer.TdsSal_Save(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
        }
        #endregion
        #region Form 10IA
        public ItFaInfo ItFaRetrieve(int pYear_CN) {
            ItFaInfo lInfo = RemoteServer.ItFaRetrieve(mLoginInfo.SessionKey,
                CurrentClient.Cust_Id, pYear_CN);
            return lInfo;
        }
        public void ItFaSave(ItFaInfo lInfo) {
            RemoteServer.ItFaSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id,  lInfo);
        }
        #endregion
        
        #region Permission
        public ePermission Permit(eAccessMngmnt acm) {
           // The enum value is treated as a bit mask that must be wholly contained in the staff's
           // Axes_Area. Example: mask 6 with area 4 gives 6 & 4 = 4, which is Denied. With area 7
           // the result is 6, which is Granted. A mask of 0 is always Granted once logged in.
           long lAcm = (long)acm;
           ePermission lPmm = ePermission.Granted;
           // Falls back to 0 when logged out, so no null login is dereferenced. The outcome is
           // then Login.
           long pAxes_Area = mLoginInfo != null ? this.mLoginInfo.Staff.Axes_Area : 0;
           // The login check comes before the mask test, so a signed-out user gets Login,
           // not Denied.
           if (!this.IsLoggedIn) {
               lPmm = ePermission.Login;
           }
           else if ((lAcm & pAxes_Area) != lAcm) {
               lPmm = ePermission.Denied; 
           }
           return lPmm;
        }
        #endregion

        #region Module Locking / Unlocking
        public bool LockModule(eModules[] pModules) {
            // With no current client, -1 is sent as the customer id.
            long pCustId = this.CurrentClient != null ? this.CurrentClient.Cust_Id : -1;
            return LockModule(pModules, pCustId);
        }
        public bool LockModule(eModules[] pModules, long pCustId) {
            bool lModuleLocked = false;

            // If the server call throws, LockedModules is left unchanged and the exception
            // propagates. The method therefore returns true whenever it returns at all.
            RemoteServer.LockModule(this.mLoginInfo.SessionKey, pCustId,
                pModules);
            // Replaces any earlier locked-module array on the login info with this request's
            // modules.
            this.mLoginInfo.LockedModules = pModules;
            lModuleLocked = true;
            
            return lModuleLocked;
        }

        public void UnlockModule() {
            try {
                // Only the session key is sent, with no module list. LockedModules on the login
                // info is not cleared here, and socket errors are reported rather than rethrown.
                RemoteServer.UnlockModules(this.mLoginInfo.SessionKey);
            }
            catch (System.Net.Sockets.SocketException lSckEx) {
                this.mClientInterface.HandleException(new ServerConnectionFailureException(lSckEx));
            }
        }
        #endregion
        #region Service Tax Master
        public STaxMstInfo STaxMstRetrieve() {
            return RemoteServer.STaxMstRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
        }
        public void STaxMstSave(STaxMstInfo lInfo) {
            RemoteServer.STaxMstSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
        }
        #endregion
        #region Service Tax Challans

        public STaxChllnInfo STaxChllnRetrieve() {
            STaxChllnInfo lInfo = RemoteServer.STaxChllnRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            // Pending particular items of category 8 are merged into the service tax challans. The
            // master and return retrieves around it do no merging.
            lInfo.MasterParticNotes = this.mNewParticItems.AppendToArray(lInfo.MasterParticNotes, 8);
            return lInfo;
        }
        public void STaxChllnSave(STaxChllnInfo lInfo) {
            RemoteServer.STaxChllnSave(
                mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
        }
        #endregion
        #region Service Tax Return
        public SrvcTaxRetInfo SrvcTaxRetRetrieve() {
            return RemoteServer.SrvcTaxRetRetrieve(mLoginInfo.SessionKey, CurrentClient.Cust_Id);
        }
        public void SrvcTaxRetSave(SrvcTaxRetInfo lInfo) {
            RemoteServer.SrvcTaxRetSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
        }
        #endregion

        #region Tds Master
        public Tds_MstDdctrInfo TdsMstDdctrRetrieve() {
            Tds_MstDdctrInfo lInfo = RemoteServer.TdsMstDdctrRetrieve(
                mLoginInfo.SessionKey, CurrentClient.Cust_Id);
            return lInfo;
        }
        public void TdsMstDdctrSave(Tds_MstDdctrInfo lInfo) {
            RemoteServer.TdsMstDdctrSave(mLoginInfo.SessionKey, CurrentClient.Cust_Id, lInfo);
        }

        public void PartySave(Tds_MstParty pPty) {
            // Party save, update and delete send only the party object and the session key, with
            // no current-client id.
            this.RemoteServer.PartySave(this.mLoginInfo.SessionKey, pPty);
        }
        public void PartyUpdate(Tds_MstParty pPty) {
            RemoteServer.PartyUpdate(mLoginInfo.SessionKey, pPty);
        }
        public void PartyDelete(Tds_MstParty pPty) {
            RemoteServer.PartyDelete(mLoginInfo.SessionKey, pPty);
        }
        public Tds_MstParty[] TdsMstPartyRetrieve() {
            Tds_MstParty[] lParties = RemoteServer.TdsMstPartyRetrieve(mLoginInfo.SessionKey,
                CurrentClient.Cust_Id);
            return lParties;
        }
        public Tds_MstParty TdsMstPartyRetrieve(long pCustId, string pPtyCd) {
            // This overload looks a party up by an explicit customer id and party code, so it does
            // not need CurrentClient.
            return RemoteServer.TdsMstPartyRetrieve(
                mLoginInfo.SessionKey, pCustId, pPtyCd);
        }
        #endregion

        #region Backup / Restore
        /// <summary>
        /// FileMode.Create truncates an existing file at this path before the backup is requested.
        /// </summary>
        public void Backup(string lLocalFile) {
            using (System.IO.FileStream lFileStrm = new FileStream(lLocalFile, FileMode.Create)) {
                // A default-constructed BackupOptions is sent, and the whole backup arrives as one
                // byte array that is written in a single call.
                byte[] lBytes = RemoteServer.Backup(mLoginInfo.SessionKey, new BackupOptions());
                lFileStrm.Write(lBytes, 0, lBytes.Length);
            }
        }
        public void KillMySessions() {
            RemoteServer.KillMySessions(mLoginInfo.SessionKey);
        }
        public byte[] FileBackup(long pCustId) {
            // Unlike Backup, this returns the bytes to the caller without writing them to disk.
            return RemoteServer.FileBackup(mLoginInfo.SessionKey, pCustId);
        }
        public void FileRestore(FileRestoreOptions pOptions) {
            RemoteServer.FileRestore(mLoginInfo.SessionKey, pOptions);
        }
        public void Restore(RestoreOptions mRestoreOptions, byte[] lFileBytes) {
            // The caller supplies the whole backup content as bytes, along with the restore
            // options.
            RemoteServer.Restore(mLoginInfo.SessionKey, mRestoreOptions, lFileBytes);
        }
        #endregion
        #region Mis
        public System.Data.DataTable MisRep(abstraction.tattva.sql.iColumn[] iColumns,
            abstraction.tattva.sql.iWhereCondition[] iWhereConditions, abstraction.tattva.sql.iColumn[] pOrders) {
            // The columns, conditions and orderings are passed to the server, which returns the
            // report as a DataTable.
            return RemoteServer.MisRep(mLoginInfo.SessionKey, iColumns, iWhereConditions, pOrders);
        }
        #endregion
        #region Sessions Retrieve and Delete
        public SessionInfo SessionRetrieve() {
            SessionInfo lSsnInfo = RemoteServer.SessionRetrieve(mLoginInfo.SessionKey);
            return lSsnInfo;
        }
        public void SessionDelete(SsnDelOptions lOptions) {
            // The options object decides which sessions the server deletes. Only the session key
            // of this login is added.
            RemoteServer.SessionDelete(mLoginInfo.SessionKey, lOptions);
        }
        #endregion
        #region Migration
        public void Migrate(Library.Mst_Cly_Off mst_Cly_Off, bool pReplaceIfXist) {
            // Sends no session key, so this call does not read mLoginInfo.
            RemoteServer.Migrate(mst_Cly_Off, pReplaceIfXist);
        }
        #endregion
    }
}
