/*
 * Serves remote client calls for login, sessions and passwords, and for the master records of
 * groups, staff, client files, categories, general info and annex notes. Most public methods take
 * a session key and pass it to a setup object, together with the shared session manager mSsnMgr, a
 * label and a delegate to the private overload that receives an iExecutor. They then call Execute
 * and return its Info or return value. The private overloads build selects, inserts, updates and
 * deletes through that executor. Login instead gets its own executor, checks the staff table and
 * opens a session while holding the lock on mSsnMgr, which Logout, GetUserSessions and
 * KillMySessions also take.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;

using System.IO;

using System.Runtime.Remoting;

using cyraVel.Library0708;
using log4net;

using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using cyraVel.Common0708;

using abstraction.tattva.sql;
using System.Transactions;
using cyraVel.EnterpriseService0708;
using sellaVex.Library;
using cs_Fa.Library0708;

using System.Security;
namespace cyraVel.EnterpriseService0708
{
    #region IRemoteCommunicator Members
    internal partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer, iEnterpriseRemoteBillingServer, iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer
    {
        #region IRemoteCommunicator Members

        /// <summary>
        /// Looks up the group whose Grp_Id equals lInfo.ClyM_Data.Grp_Id; pInfo is not read.
        /// Returns null when that id is -1 (the value GroupSave treats as a not-yet-inserted row),
        /// when nothing matches, or when more than one row matches.
        /// </summary>
        Mst_Cly_Group RetrieveGroupByGrpId(iExecutor exe, MigrationItInfo pInfo, MigrationItInfo lInfo)
        {
            Mst_Cly_Group group = null;
            if (lInfo.ClyM_Data.Grp_Id != -1)
            {
                iTable grpTbl = exe.GetTable(typeof(Mst_Cly_Group));
                iSelect grpSelect = exe.GetSelector(typeof(Mst_Cly_Group));
                grpSelect.Conditions.Add(new Condition(grpTbl.TableColumns["Grp_Id"], ConditionalOperator.Like, lInfo.ClyM_Data.Grp_Id));
                Mst_Cly_Group[] groups = (Mst_Cly_Group[])exe.ExecuteSelect(grpSelect);
                if (groups != null && groups.Length == 1)
                {
                    group = groups[0];
                }
            }
            return group;
        }
        /// <summary>
        /// Throws VersionMismatchException when the caller's version string is not Equal to this
        /// assembly's version. Nothing is stored on success, so the call is only a check made
        /// before other calls.
        /// </summary>
        public void RegisterEnterpriseClient(string pVersion)
        {
            sLogger.Debug("registering enterprise client");
            if (!UtilsGeneral.AssemblyVersion.Equals(pVersion))
            {
                throw new VersionMismatchException(pVersion);
            }
            sLogger.Debug("registered enterprise client");
        }
        /// <summary>
        /// Drops the session while holding the same lock Login takes before it counts and adds
        /// sessions, so a logout cannot interleave with a new session being created. The text
        /// "logout" is passed along with the key.
        /// </summary>
        public void Logout(long pSessionKey)
        {
            lock (mSsnMgr)
            {
                mSsnMgr.DropSession(pSessionKey, "logout");
            }
        }
        /// <summary>
        /// All the work is done by UpdatePwdReq. The result is whatever its mSuccess field holds
        /// after Execute, and no session key is asked for.
        /// </summary>
        public bool UpdatePassword(string pUsername, string pOldPwd, string pNewPwd)
        {
            UpdatePwdReq req = new UpdatePwdReq(pUsername, pOldPwd, pNewPwd);
            req.Execute();
            return req.mSuccess;

        }
        /// <summary>
        /// Reads the session entries while holding the lock, so the read does not overlap a Login,
        /// Logout or KillMySessions changing them. The empty array is only a starting value and is
        /// replaced by whatever ToArray returns.
        /// </summary>
        public LoginInfo[] GetUserSessions()
        {
            LoginInfo[] users = new LoginInfo[0];

            lock (mSsnMgr)
            {
                users = mSsnMgr.ToArray();
            }
            return users;
        }
        /// <summary>
        /// Selects Mst_Staff rows whose Staff_Cd and Password match the given strings through Like
        /// conditions, after EscapeLike has been applied to both, and requires exactly one row.
        /// Then, holding the lock on mSsnMgr, it creates a session for that staff row and attaches
        /// the pending licence count and the licence data. The inner catches roll back and wrap
        /// SqlException. The outer catches pass the three known exception types through unchanged
        /// and wrap anything else in RemoteServerException.
        /// </summary>
        public LoginInfo Login(string pUsr, string pPwd)
        {
            sLogger.Debug("login method start");
            iExecutor exe = null;
            LoginInfo info = null;

            try
            {
                using (exe = Server.Instance.GetExecutor())
                {
                    sLogger.Debug("got executor");
                    try
                    {
                        iTable tbl;
                        iSelect sel;

                        tbl = exe.GetTable(Mst_Staff.Type);
                        sel = exe.GetSelector(Mst_Staff.Type);
                        AddCondition(sel.Conditions, tbl, "Staff_Cd", ConditionalOperator.Like, abstraction.tattva.Utilities.EscapeLike(pUsr));
                        AddCondition(sel.Conditions, tbl, "Password", ConditionalOperator.Like, abstraction.tattva.Utilities.EscapeLike(pPwd));

                        Mst_Staff[] users = (Mst_Staff[])exe.ExecuteSelect(sel);
                        sLogger.Debug("retrieved users");

                        // No match and several matches both count as failed authentication, and a
                        // null result is treated the same as no match.
                        if (users == null || users.Length != 1)
                        {
                            throw new AuthenticationException();
                        }

                        sLogger.Debug("login successful");

                        lock (mSsnMgr)
                        {
                            // A session is created when the current count is at most ClientCount
                            // of the first licence key. With ClientCount 5, a login while 5
                            // sessions are open succeeds and makes a sixth, while a login with 6
                            // open throws ClientCountExceededException. The count and the add
                            // happen under one lock, so two logins cannot both pass the same
                            // check.
                            if (mSsnMgr.Count <= Server.LicenseData.Keys[0].ClientCount)
                            {
                                info = mSsnMgr.NewSession(users[0]);
                                info.PendingCount = Server.InvalidLicCount;
                                info.License = this.GetLicenseData();
                            }
                            else
                            {
                                throw new ClientCountExceededException();
                            }
                        }

                        sLogger.Debug("session created");
                        // Commit is reached only after the session exists. Any exception thrown
                        // earlier leaves the using block, which disposes the executor, without
                        // this Commit being called.
                        exe.Commit();
                    }
                    catch (ClientCountExceededException)
                    {
                        // Rethrown as is, so the outer handler can pass it to the caller unchanged
                        // instead of wrapping it in RemoteServerException.
                        throw;
                    }
                    catch (AuthenticationException)
                    {
                        throw;
                    }
                    catch (SqlException e)
                    {
                        // Rollback happens only for SqlException. The RemoteServerException thrown
                        // here is then caught by the outer RemoteServerException clause and
                        // rethrown without being wrapped a second time.
                        exe.Rollback();
                        sLogger.Error("error authenticating user", e);
                        throw new RemoteServerException(e);
                    }
                }
            }
            catch (ClientCountExceededException)
            {
                throw;
            }
            catch (AuthenticationException)
            {
                throw;
            }
            catch (RemoteServerException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Reached for any other exception, including one thrown by
                // Server.Instance.GetExecutor before the using block begins.
                sLogger.Error("error getting executor", e);
                throw new RemoteServerException(e);
            }
            
            sLogger.Debug("login method end");
            return info;
        }
        /// <summary>
        /// Login copies this value into each new LoginInfo it creates.
        /// </summary>
        public LicensedClient GetLicenseData()
        {
            return Server.LicenseData;
        }
        /// <summary>
        /// Passes the caller's key to KillExtraUserSessions under the same lock as Login and
        /// Logout, so removing sessions cannot interleave with a session being added.
        /// </summary>
        public void KillMySessions(long pSessionKey)
        {
            lock (mSsnMgr)
            {
                mSsnMgr.KillExtraUserSessions(pSessionKey);
            }
        }
        /// <summary>
        /// Runs a password request for the ADMIN user with the fourth argument set to true. Unlike
        /// UpdatePassword, this method returns no outcome and takes no session key.
        /// </summary>
        public void ResetAdminPwd()
        {
            UpdatePwdReq req = new UpdatePwdReq("ADMIN", "admin", "admin", true);
            req.Execute();
        }

        /// <summary>
        /// Returns the GroupInfo built by GroupsRetrieve(iExecutor). The setup object receives the
        /// caller's session key and the session manager, and calls that overload through the
        /// delegate when Execute runs.
        /// </summary>
        public GroupInfo GroupsRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<GroupInfo> setup = new SetupInfoExecutorSess<GroupInfo>(
                pSessionKey,
                mSsnMgr,
                "Retrieve",
                new InfoDlgVoid<GroupInfo>(GroupsRetrieve));

            sLogger.Debug("retrieving Groups");
            setup.Execute();
            sLogger.Debug("retrieved Groups");
            return setup.Info;
        }

        /// <summary>
        /// Chosen by its extra bool parameter, this overload routes to PrevGroupRetrieve. That
        /// method works on the Library types rather than this namespace's GroupInfo and
        /// Mst_Cly_Group, and the log text names it as the previous-year retrieval.
        /// </summary>
        public Library.GroupInfo GroupsRetrieve(long pSessionKey, bool pPrevRetrieve)
        {
            SetupInfoExecutorSess<Library.GroupInfo> setup = new SetupInfoExecutorSess<Library.GroupInfo>(
                pSessionKey,
                mSsnMgr,
                "Retrieve",
                new InfoDlgVoid<Library.GroupInfo>(PrevGroupRetrieve));
            sLogger.Debug("retrieving Groups for prevoius year");
            setup.Execute();
            sLogger.Debug("retrieved Groups");
            return setup.Info;
        }

        /// <summary>
        /// Returns every Mst_Cly_Group row, with no filter, sorted by Grp_Code.
        /// </summary>
        GroupInfo GroupsRetrieve(iExecutor exe)
        {
            GroupInfo inf = new GroupInfo();
            iTable tbl = exe.GetTable(typeof(Mst_Cly_Group));
            iSelect sel = exe.GetSelector(typeof(Mst_Cly_Group));
            sel.Sort.Add(tbl.TableColumns["Grp_Code"]);
            inf.Groups = (Mst_Cly_Group[])exe.ExecuteSelect(sel);
            return inf;
        }
        /// <summary>
        /// Runs the same query as GroupsRetrieve(iExecutor), but against Library.Mst_Cly_Group.
        /// </summary>
        Library.GroupInfo PrevGroupRetrieve(iExecutor exe)
        {
            Library.GroupInfo inf = new Library.GroupInfo();
            iTable tbl = exe.GetTable(typeof(Library.Mst_Cly_Group));
            iSelect sel = exe.GetSelector(typeof(Library.Mst_Cly_Group));
            sel.Sort.Add(tbl.TableColumns["Grp_Code"]);
            inf.Groups = (Library.Mst_Cly_Group[])exe.ExecuteSelect(sel);
            return inf;
        }

        /// <summary>
        /// Runs GroupSave(iExecutor, GroupInfo) through a setup object that holds the session key
        /// and the caller's GroupInfo.
        /// </summary>
        public void GroupSave(long pSessionKey, GroupInfo pInfo)
        {
            SetupVoidExecutorSessInfo<GroupInfo> setup = new SetupVoidExecutorSessInfo<GroupInfo>(
                pSessionKey,
                mSsnMgr,
                "Save Group",
                pInfo,
                new DlgInfo<GroupInfo>(this.GroupSave));

            sLogger.Debug("saving Group");
            setup.Execute();
            sLogger.Debug("saving Group complete");
        }

        /// <summary>
        /// Splits the groups by Grp_Id: -1 marks a new row to insert, and any other id marks an
        /// existing row to update. For example, ids -1, 4 and -1 give two inserts and one update.
        /// Insert runs before Update, and both calls are made even when their list is empty.
        /// </summary>
        public void GroupSave(iExecutor exe, GroupInfo pInfo)
        {
            List<object> updGroupList = new List<object>();
            List<object> insGroupList = new List<object>();
            foreach (Mst_Cly_Group obj in pInfo.Groups)
            {
                if (obj.Grp_Id == -1)
                {
                    insGroupList.Add(obj);
                }
                else
                {
                    updGroupList.Add(obj);
                }
            }
            exe.Insert(insGroupList.ToArray());
            exe.Update(updGroupList.ToArray());
        }

        public void GroupDelete(long pSessionKey, GroupInfo pInfo)
        {
            SetupVoidExecutorSessInfo<GroupInfo> setup = new SetupVoidExecutorSessInfo<GroupInfo>(
                pSessionKey,
                mSsnMgr,
                "Delete Group",
                pInfo,
                new DlgInfo<GroupInfo>(this.GroupDelete));
            sLogger.Debug("deleting Group");
            setup.Execute();
            sLogger.Debug("deleted Group");
        }

        /// <summary>
        /// Hands the passed group array straight to exe.Delete without looking anything up first.
        /// </summary>
        void GroupDelete(iExecutor exe, GroupInfo pInfo)
        {
            exe.Delete(pInfo.Groups);
        }

        /// <summary>
        /// Returns the StaffInfo built by StaffRetrieve(iExecutor) under the caller's session.
        /// </summary>
        public StaffInfo StaffRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<StaffInfo> setup = new SetupInfoExecutorSess<StaffInfo>(
                pSessionKey,
                mSsnMgr,
                "Retrieve Staff",
                new InfoDlgVoid<StaffInfo>(this.StaffRetrieve));
            sLogger.Debug("retrieving Staff");
            setup.Execute();
            sLogger.Debug("retrieved Staff");
            return setup.Info;
        }

        /// <summary>
        /// Returns every staff row except the one whose Staff_Cd is ADMIN, sorted by Staff_Cd. That
        /// account is the one ResetAdminPwd works on, and it never reaches this list.
        /// </summary>
        StaffInfo StaffRetrieve(iExecutor exe)
        {
            StaffInfo sinf = new StaffInfo();

            iSelect sel = exe.GetSelector(typeof(Mst_Staff));
            iTable tbl = exe.GetTable(typeof(Mst_Staff));
            sel.Conditions.Add(new Condition(tbl.TableColumns["Staff_Cd"], ConditionalOperator.NotEqual, "ADMIN"));
            sel.Sort.Add(tbl.TableColumns["Staff_Cd"]);
            sinf.Staffs = (Mst_Staff[])exe.ExecuteSelect(sel);

            return sinf;
        }

        public void StaffSave(long pSessionKey, StaffInfo pInfo)
        {
            SetupVoidExecutorSessInfo<StaffInfo> setup = new SetupVoidExecutorSessInfo<StaffInfo>(
                pSessionKey,
                mSsnMgr,
                "Save Staff",
                pInfo,
                new DlgInfo<StaffInfo>(this.StaffSave));

            sLogger.Debug("saving Staff");
            setup.Execute();
            sLogger.Debug("saving Staff complete");
        }

        /// <summary>
        /// Uses the same split as GroupSave(iExecutor, GroupInfo), keyed on Staff_Id: -1 means a
        /// new row, and rows are inserted before existing ones are updated.
        /// </summary>
        public void StaffSave(iExecutor exe, StaffInfo pInfo)
        {
            List<object> updStaffList = new List<object>();
            List<object> insStaffList = new List<object>();
            foreach (Mst_Staff obj in pInfo.Staffs)
            {
                if (obj.Staff_Id == -1)
                {
                    insStaffList.Add(obj);
                }
                else
                {
                    updStaffList.Add(obj);
                }
            }
            exe.Insert(insStaffList.ToArray());
            exe.Update(updStaffList.ToArray());
        }

        public void StaffDelete(long pSessionKey, StaffInfo pInfo)
        {
            SetupVoidExecutorSessInfo<StaffInfo> setup = new SetupVoidExecutorSessInfo<StaffInfo>(
                pSessionKey,
                mSsnMgr,
                "Delete Staff",
                pInfo,
                new DlgInfo<StaffInfo>(this.StaffDelete));
            sLogger.Debug("deleting Staff");
            setup.Execute();
            sLogger.Debug("deleted Staff");
        }

        /// <summary>
        /// Deletes the passed staff rows exactly as given, with no lookup.
        /// </summary>
        void StaffDelete(iExecutor exe, StaffInfo pInfo)
        {
            exe.Delete(pInfo.Staffs);
        }

        /// <summary>
        /// Returns the new Cust_Id produced by ClientSave(iExecutor, Mst_Cly_Off), read from the
        /// setup object's mReturnValue after Execute.
        /// </summary>
        public long ClientSave(long pSessionKey, Mst_Cly_Off pClyOff)
        {
            SetupReturnExeParam<long, Mst_Cly_Off> setup = new SetupReturnExeParam<long, Mst_Cly_Off>(
                pSessionKey, mSsnMgr,
                "Save Client",
                pClyOff, new ReturnDlgParam<long, Mst_Cly_Off>(this.ClientSave));
            sLogger.Debug("Saving Client");
            setup.Execute();
            sLogger.Debug("Saved Client complete ...");
            return setup.mReturnValue;
        }

        /// <summary>
        /// Inserts the client row first through InsertAutoIncrement to get its generated id, then
        /// writes that id into pClyOff.Cust_Id. It then inserts, in one Insert call, the return,
        /// personal, misc, AO and AoN child rows, every category, and the annex note when
        /// AddAnxNoteIfContent adds it to the list.
        /// </summary>
        long ClientSave(iExecutor exe, Mst_Cly_Off pClyOff)
        {
            long retVal = exe.InsertAutoIncrement(pClyOff);
            sLogger.Debug("got custId: " + retVal + " for " + pClyOff.Cust_Cd);

            pClyOff.Cust_Id = retVal;

            List<object> toAddOnInsert = new List<object>();
            toAddOnInsert.AddRange(new object[] { pClyOff.ClyReturn, pClyOff.ClyPersonal, pClyOff.ClyMisc, pClyOff.ClyAo, pClyOff.ClyAoN });
            toAddOnInsert.AddRange(pClyOff.ClyCatgry);
            AddAnxNoteIfContent(toAddOnInsert, pClyOff.AnxNotes);

            exe.Insert(toAddOnInsert.ToArray());

            // The check only skips building the log string when debug logging is off.
            if (sLogger.IsDebugEnabled)
            {
                sLogger.Debug("saved new client id: " + retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Logs the Cust_Id before Execute, so pClyOff must not be null here.
        /// </summary>
        public void ClientUpdate(long pSessionKey, Mst_Cly_Off pClyOff)
        {
            SetupVoidExecutorSessInfo<Mst_Cly_Off> setup = new SetupVoidExecutorSessInfo<Mst_Cly_Off>(
                pSessionKey,
                mSsnMgr,
                "Update Client",
                pClyOff,
                new DlgInfo<Mst_Cly_Off>(this.ClientUpdate));
            sLogger.Debug("updating client: " + pClyOff.Cust_Id);
            setup.Execute();
            sLogger.Debug("client updated");
        }

        /// <summary>
        /// Deletes and reinserts the categories and the annex note instead of updating them, so
        /// categories removed on the caller's side disappear. The note is inserted again only when
        /// AddAnxNoteIfContent adds it. The main row and its five one-to-one child rows are updated
        /// in place.
        /// </summary>
        void ClientUpdate(iExecutor exe, Mst_Cly_Off pClyOff)
        {
            DeleteByCustId(exe, typeof(Mst_Cly_Category), pClyOff.Cust_Id);

            exe.Delete(new object[] { pClyOff.AnxNotes });

            exe.Update(new object[] {
                pClyOff,
                pClyOff.ClyReturn,
                pClyOff.ClyPersonal,
                pClyOff.ClyMisc,
                pClyOff.ClyAo,
                pClyOff.ClyAoN });

            List<object> toAdd = new List<object>();
            toAdd.AddRange(pClyOff.ClyCatgry);
            AddAnxNoteIfContent(toAdd, pClyOff.AnxNotes);
            exe.Insert(toAdd.ToArray());
        }

        public void ClientDelete(long pSessionKey, Mst_Cly_Off pClyOff)
        {
            SetupVoidExecutorSessInfo<Mst_Cly_Off> setup = new SetupVoidExecutorSessInfo<Mst_Cly_Off>(
                pSessionKey,
                mSsnMgr,
                "Delete Client",
                pClyOff,
                new DlgInfo<Mst_Cly_Off>(this.ClientDelete));
            sLogger.Debug("deleting client");
            setup.Execute();
            sLogger.Debug("deleted client");
        }

        /// <summary>
        /// Only the Mst_Cly_AoN rows for this Cust_Id and the client row itself are deleted here;
        /// no other child table is touched by this method.
        /// </summary>
        void ClientDelete(iExecutor exe, Mst_Cly_Off pClyOff)
        {
            // Mst_Cly_AoN's key restricts deletes of the client that ClientSave always gives it.
            DeleteByCustId(exe, typeof(Mst_Cly_AoN), pClyOff.Cust_Id);
            exe.Delete(new object[] { pClyOff });
        }

        public Mst_Cly_Off[] ClientsRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<Mst_Cly_Off[]> setup = new SetupInfoExecutorSess<Mst_Cly_Off[]>(
                pSessionKey,
                mSsnMgr,
                "Retrieve Clients",
                new InfoDlgVoid<Mst_Cly_Off[]>(this.ClientsRetrieve));
            sLogger.Debug("retrieving clients");
            setup.Execute();
            sLogger.Debug("retrieved clients");
            return setup.Info;
        }

        /// <summary>
        /// Chosen by its extra bool parameter, this overload routes to PreviousClientsRetrieve,
        /// which reads Library.Mst_Cly_Off instead of this namespace's type.
        /// </summary>
        public Library.Mst_Cly_Off[] ClientsRetrieve(long pSessionKey, bool pRetrievePrevious)
        {
            SetupInfoExecutorSess<Library.Mst_Cly_Off[]> setup = new SetupInfoExecutorSess<Library.Mst_Cly_Off[]>(
                pSessionKey,
                mSsnMgr,
                "Retrieve Clients",
                new InfoDlgVoid<Library.Mst_Cly_Off[]>(this.PreviousClientsRetrieve));
            sLogger.Debug("retrieving clients for prevoius year");
            setup.Execute();
            sLogger.Debug("retrieved clients");
            return setup.Info;
        }

        /// <summary>
        /// Returns every client row without loading any child records; ClientRetrieve fills those
        /// in for a single client.
        /// </summary>
        Mst_Cly_Off[] ClientsRetrieve(iExecutor exe)
        {
            Mst_Cly_Off[] clients = (Mst_Cly_Off[])exe.ExecuteSelect(typeof(Mst_Cly_Off));
            return clients;
        }
        Library.Mst_Cly_Off[] PreviousClientsRetrieve(iExecutor exe)
        {
            Library.Mst_Cly_Off[] clients = (Library.Mst_Cly_Off[])exe.ExecuteSelect(typeof(Library.Mst_Cly_Off));
            return clients;
        }

        public Mst_Cly_Off ClientRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<Mst_Cly_Off> setup = new SetupInfoExecutorSessCust<Mst_Cly_Off>(
                pSessionKey,
                mSsnMgr,
                "Retrieve Client",
                pCustId,
                new InfoDlgCust<Mst_Cly_Off>(this.ClientRetrieve));
            sLogger.Debug("retrieving client info for custId: " + pCustId);
            setup.Execute();
            sLogger.Debug("retrieved client info for custId: " + pCustId);
            return setup.Info;
        }

        /// <summary>
        /// Loads the client row by Cust_Id and attaches its child records only when exactly one
        /// such row exists; otherwise it returns null. Each one-to-one child takes element 0 of its
        /// lookup, so each of those lookups must return at least one row for that Cust_Id.
        /// Categories keep the whole array, and annex notes are read by Cust_Id and the MCly module
        /// name.
        /// </summary>
        Mst_Cly_Off ClientRetrieve(iExecutor exe, long pCustId)
        {
            Mst_Cly_Off retVal = null;
            Array retValues = FindByCustId(exe, typeof(Mst_Cly_Off), pCustId);
            if (retValues != null && retValues.Length == 1)
            {
                retVal = (Mst_Cly_Off)retValues.GetValue(0);
                retVal.ClyReturn = (Mst_Cly_Ret)FindByCustId(exe, typeof(Mst_Cly_Ret), pCustId).GetValue(0);
                retVal.ClyPersonal = (Mst_Cly_Prsnl)FindByCustId(exe, typeof(Mst_Cly_Prsnl), pCustId).GetValue(0);
                retVal.ClyMisc = (Mst_Cly_Misc)FindByCustId(exe, typeof(Mst_Cly_Misc), pCustId).GetValue(0);
                retVal.ClyAo = (Mst_Cly_AO)FindByCustId(exe, typeof(Mst_Cly_AO), pCustId).GetValue(0);
                retVal.ClyAoN = (Mst_Cly_AoN)FindByCustId(exe, typeof(Mst_Cly_AoN), pCustId).GetValue(0);
                retVal.ClyCatgry = (Mst_Cly_Category[])FindByCustId(exe, typeof(Mst_Cly_Category), pCustId);
                retVal.AnxNotes = GetAnxNotes(exe, pCustId, eModules.MCly.ToString());
            }

            return retVal;
        }

        /// <summary>
        /// Returns true only when exactly one row received the new file number.
        /// </summary>
        public bool ChangeFileNo(long pSessionKey, long pCustId, string pNewCustCd)
        {
            SetupInfoExecutorInfoInfo<bool, long, string> setup = new SetupInfoExecutorInfoInfo<bool, long, string>(
                pSessionKey,
                mSsnMgr,
                "changing the File No",
                pCustId,
                pNewCustCd,
                new InfoDlgInfoInfo<bool, long, string>(this.ChangeFileNo));

            setup.Execute();
            return setup.Info;
        }

        /// <summary>
        /// Sets Cust_Cd on the Mst_Cly_Off row with the given Cust_Id and maps the number of
        /// affected rows to the result. A count of 0 means no such client and returns false, and 1
        /// returns true. Any larger count rolls the executor back and returns false, so a change
        /// that touched several rows is not kept.
        /// </summary>
        bool ChangeFileNo(iExecutor exe, long pCustId, string pNewCustCd)
        {
            iUpdater upd = exe.GetUpdater(typeof(Mst_Cly_Off));
            upd.SetValues.Add(upd.Table.TableColumns["Cust_Cd"], pNewCustCd);
            AddCondition(upd.Conditions, upd.Table, "Cust_Id", ConditionalOperator.Equal, pCustId);

            int retVal = exe.ExecuteInsUpdDel(upd);

            bool success = true;

            switch (retVal)
            {
                case 0:
                    success = false;
                    break;
                case 1:
                    break;
                default:
                    exe.Rollback();
                    success = false;
                    break;
            }
            return success;
        }

        /// <summary>
        /// Runs LockFileNo(iExecutor, Mst_Cly_Off) under the caller's session.
        /// </summary>
        public void LockFileNo(long pSessionKey, Mst_Cly_Off pClient)
        {
            SetupVoidExecutorSessInfo<Mst_Cly_Off> setup = new SetupVoidExecutorSessInfo<Mst_Cly_Off>(
                pSessionKey,
                mSsnMgr,
                "locking file no",
                pClient,
                new DlgInfo<Mst_Cly_Off>(this.LockFileNo));

            setup.Execute();
        }
        /// <summary>
        /// Writes the whole client row exactly as passed with a plain update, so whatever fields
        /// the caller set on pClient are saved.
        /// </summary>
        void LockFileNo(iExecutor exe, Mst_Cly_Off pClient)
        {
            exe.Update(new object[] { pClient });
        }

        /// <summary>
        /// Uses ClyCategorySetupExe, which takes the group id and exposes its result through
        /// mCategs, rather than a setup object with a delegate.
        /// </summary>
        public Mst_Cly_Category[] ClyCategoryRetrieveByGroup(long pSessionKey, long pGroupId)
        {
            ClyCategorySetupExe setup = new ClyCategorySetupExe(
                pSessionKey,
                mSsnMgr,
                "retrieve categories",
                pGroupId);
            setup.Execute();
            return setup.mCategs;
        }

        public void ClyCategorySave(long pSessionKey, Mst_Cly_Category[] pCategs, long pGroupId)
        {
            SetupVoidExecutorSessCustInfo<Mst_Cly_Category[]> setup = new SetupVoidExecutorSessCustInfo<Mst_Cly_Category[]>(
                pSessionKey, mSsnMgr,
                "save categories",
                pGroupId,
                pCategs,
                new DlgCustInfo<Mst_Cly_Category[]>(this.ClyCategorySave));

            setup.Execute();
        }

        /// <summary>
        /// Replaces a group's categories by deleting every Mst_Cly_Category row with that Grp_Id
        /// and then inserting pCategs. An empty array therefore leaves the group with no
        /// categories.
        /// </summary>
        void ClyCategorySave(iExecutor exe, long pGroupId, Mst_Cly_Category[] pCategs)
        {
            iTable tbl = exe.GetTable(typeof(Mst_Cly_Category));
            iDelete del = exe.GetDeletor(typeof(Mst_Cly_Category));
            AddCondition(del.Conditions, tbl, "Grp_Id", ConditionalOperator.Equal, pGroupId);
            exe.ExecuteInsUpdDel(del);
            exe.Insert(pCategs);
        }

        /// <summary>
        /// Returns the general-info rows that GenInfoRetrieve(iExecutor, long) loads for the given
        /// client.
        /// </summary>
        public GiClyInfo GenInfoRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<GiClyInfo> setup = new SetupInfoExecutorSessCust<GiClyInfo>(
                pSessionKey,
                mSsnMgr,
                "Retrieve",
                pCustId,
                new InfoDlgCust<GiClyInfo>(this.GenInfoRetrieve));

            sLogger.Debug("retrieving GenInfo for custId : " + pCustId);
            setup.Execute();
            sLogger.Debug("GenInfo retrieved for custId: " + pCustId);
            return setup.Info;
        }

        /// <summary>
        /// The debug line reads GiMn on the new, empty GiClyInfo before the query result replaces
        /// it.
        /// </summary>
        GiClyInfo GenInfoRetrieve(iExecutor exe, long pCustId)
        {
            GiClyInfo giInfo = new GiClyInfo();
            sLogger.Debug("retrieve GenInfo : " + giInfo.GiMn.Length);
            giInfo.GiMn = (Mst_Cly_Gi[])FindByCustId(exe, typeof(Mst_Cly_Gi), pCustId);
            return giInfo;
        }

        public void GenInfoSave(long pSessionKey, long pCustId, GiClyInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<GiClyInfo> setup = new SetupVoidExecutorSessCustInfo<GiClyInfo>(
                pSessionKey,
                mSsnMgr,
                "Save",
                pCustId,
                pInfo,
                new DlgCustInfo<GiClyInfo>(this.GenInfoSave));
            sLogger.Debug("saving GenInfo custId : " + pCustId);
            setup.Execute();
            sLogger.Debug("saving GenInfo complete");
        }

        /// <summary>
        /// Replaces all general-info rows for the client: it deletes every Mst_Cly_Gi row with that
        /// Cust_Id, then inserts pInfo.GiMn as given.
        /// </summary>
        void GenInfoSave(iExecutor exe, long pCustId, GiClyInfo pInfo)
        {
            DeleteByCustId(exe, typeof(Mst_Cly_Gi), pCustId);
            exe.Insert(pInfo.GiMn);
        }

        /// <summary>
        /// Returns all annex notes through MstAnxNotesRetrieve(iExecutor) under the caller's
        /// session.
        /// </summary>
        public Mst_Anx_Notes[] MstAnxNotesRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<Mst_Anx_Notes[]> setup = new SetupInfoExecutorSess<Mst_Anx_Notes[]>(
                pSessionKey,
                mSsnMgr,
                "Retrieve Anx.Notes",
                new InfoDlgVoid<Mst_Anx_Notes[]>(this.MstAnxNotesRetrieve));

            sLogger.Debug("retrieving anx notes");
            setup.Execute();
            sLogger.Debug("retrieved anx notes");
            return setup.Info;
        }

        /// <summary>
        /// Returns every Mst_Anx_Notes row with no filter, unlike GetAnxNotes, which ClientRetrieve
        /// uses to read notes for one client and module.
        /// </summary>
        Mst_Anx_Notes[] MstAnxNotesRetrieve(iExecutor exe)
        {
            return (Mst_Anx_Notes[])exe.ExecuteSelect(typeof(Mst_Anx_Notes));
        }

        #endregion
    }
    #endregion
}
