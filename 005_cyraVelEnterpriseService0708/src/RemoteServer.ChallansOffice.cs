/*
 * Provides remote-server operations that read and replace stored records: per-customer challans,
 * document numbers and notes, inward/outward entries and advance-tax calculations, plus
 * appointments and a library list. Each session-keyed public method builds a Setup...Executor
 * delegate from the session key, mSsnMgr, a label and the private or executor-taking overload of
 * the same name, calls Execute, and returns the delegate's Info where there is one. The
 * executor-taking overloads build selects and deletes against the table mapped to an entity type.
 * Saves delete the matching stored rows first and then insert the supplied rows, so the caller's
 * data replaces what was stored rather than merging with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

using abstraction.tattva;
using abstraction.tattva.sql;
using cyraVel.Migrate0708;
using cyraVel.Library0708;

using cyraVel.Common0708;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;

using sellaVex.Library;
using cs_Fa.Library0708;

using log4net;


namespace cyraVel.EnterpriseService0708 {
	partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer, iEnterpriseRemoteBillingServer, iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer
	{
        /// <summary>
        /// Replaces this customer's Anx_Tax_Pd_Ast rows whose Module equals 1. Rows stored under
        /// any other Module value are left in place.
        /// </summary>
        private void AstPdSave(iExecutor exe, long pCustId, AstPdInfo pInfo)
        {
            iTable vTbl = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            iDelete vDlt = GetDeleteByCustIdDeletor(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            // Without this Module condition the delete would also remove challan rows that
            // ChllnSave stores under other modules for the same customer.
            vDlt.Conditions.Add(new Condition(vTbl.TableColumns["Module"], ConditionalOperator.Equal, 1));
            exe.ExecuteInsUpdDel(vDlt);

            List<object> vIns = new List<object>();
            // AddRange throws on a null collection, so TxTds, TxAdv, TxSa and TxTcs must each be
            // non-null, though they may be empty. TxSec234_AB and PreprdBy are single optional
            // objects and are skipped when null.
            vIns.AddRange(pInfo.TxTds);
            vIns.AddRange(pInfo.TxAdv);
            vIns.AddRange(pInfo.TxSa);
            vIns.AddRange(pInfo.TxTcs);
            if (pInfo.TxSec234_AB != null)
                vIns.Add(pInfo.TxSec234_AB);
            if (pInfo.PreprdBy != null)
                vIns.Add(pInfo.PreprdBy);
            exe.Insert(vIns.ToArray());
        }

        /// <summary>
        /// Returns every Anx_Tax_Pd_Ast row of the customer, whatever its Module. The delegate type
        /// selects the ChllnRetrieve(iExecutor, long) overload.
        /// </summary>
        public ChllnInfo ChllnRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<ChllnInfo> vDlg = new SetupInfoExecutorSessCust<ChllnInfo>(
                pSessionKey, mSsnMgr, "Retrieve Challan", pCustId, ChllnRetrieve);
            sLogger.Debug("retrieving Challan info for custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("Challan retrieved for custId: " + pCustId);
            return vDlg.Info;
        }

        /// <summary>
        /// Has no Module filter, so TxChln receives the customer's rows for all modules in a single
        /// array.
        /// </summary>
        private ChllnInfo ChllnRetrieve(iExecutor exe, long pCustId)
        {
            ChllnInfo vChlln = new ChllnInfo();

            iTable vTbl = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            iSelect vSlt = GetFindByCustIdSelector(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            vChlln.TxChln = (Anx_Tax_Pd_Ast[])exe.ExecuteSelect(vSlt);
            sLogger.Debug("retrieve Challan : " + vChlln.TxChln.Length);
            // The master particulars notes are fetched for modules 8 and 1 and are not filtered by
            // customer.
            vChlln.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 8, 1 });
            return vChlln;
        }

        /// <summary>
        /// Same as the two-argument retrieve, except that only rows whose Module equals pChllnMode
        /// are returned.
        /// </summary>
        public ChllnInfo ChllnRetrieve(long pSessionKey, long pCustId, int pChllnMode)
        {
            SetupInfoExecutorSessCustMode<ChllnInfo> vDlg = new SetupInfoExecutorSessCustMode<ChllnInfo>(
                pSessionKey, mSsnMgr, "Retrieve Challan", pCustId, pChllnMode, ChllnRetrieve);
            sLogger.Debug("retrieving Challan info for custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("Challan retrieved for custId: " + pCustId);
            return vDlg.Info;
        }

        private ChllnInfo ChllnRetrieve(iExecutor exe, long pCustId, int pChllnMode)
        {
            ChllnInfo vChlln = new ChllnInfo();

            iTable vTbl = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            iSelect vSlt = GetFindByCustIdSelector(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            // An InCondition with a one-element array is equivalent to Module = pChllnMode. For
            // example, a mode of 1 returns the rows that AstPdSave writes.
            vSlt.Conditions.Add(new InCondition(vTbl.TableColumns["Module"], new int[] { pChllnMode }));
            // Passes the mode and the filtered rows to SplitModules, which fills the ChllnInfo.
            // The log on the next line reads TxChln, so TxChln must be non-null after this call or
            // that line throws.
            vChlln.SplitModules(pChllnMode, (Anx_Tax_Pd_Ast[])exe.ExecuteSelect(vSlt));
            sLogger.Debug("retrieve Challan : " + vChlln.TxChln.Length);
            vChlln.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 8, 1 });
            return vChlln;
        }

        public void ChllnSave(long pSessionKey, long pCustId, ChllnInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<ChllnInfo> vDlg = new SetupVoidExecutorSessCustInfo<ChllnInfo>(
                pSessionKey, mSsnMgr, "Save Challan", pCustId, pInfo, ChllnSave);
            sLogger.Debug("saving Challan custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("saving Challan complete");
        }

        /// <summary>
        /// Deletes only the customer's rows whose Module equals pInfo.Chlln_Module, then inserts
        /// TxChln. The inserted rows keep whatever Module value the caller set. A row whose Module
        /// differs from Chlln_Module is therefore not removed by a later save under that module.
        /// </summary>
        private void ChllnSave(iExecutor exe, long pCustId, ChllnInfo pInfo)
        {
            iTable vTbl = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            iDelete vDlt = GetDeleteByCustIdDeletor(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            vDlt.Conditions.Add(new Condition(vTbl.TableColumns["Module"], ConditionalOperator.Equal, pInfo.Chlln_Module));
            exe.ExecuteInsUpdDel(vDlt);

            List<object> vIns = new List<object>();
            vIns.AddRange(pInfo.TxChln);
            exe.Insert(vIns.ToArray());
        }

        /// <summary>
        /// Reads challan rows across all customers. No customer id is taken.
        /// </summary>
        public Anx_Tax_Pd_Ast[] ChllnAllRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<Anx_Tax_Pd_Ast[]> vDlg = new SetupInfoExecutorSess<Anx_Tax_Pd_Ast[]>(
                pSessionKey, mSsnMgr, "Retrieve Challans", ChllnAllRetrieve);
            sLogger.Debug("Retrieving Challans");
            vDlg.Execute();
            sLogger.Debug("Retrieved Challans");
            return vDlg.Info;
        }

        /// <summary>
        /// Selects rows whose P_Fix_Cd starts with "009" or "Fbt", or equals "082_AdvTax" or
        /// "083_SaTax". The four tests sit in one OR group.
        /// </summary>
        private Anx_Tax_Pd_Ast[] ChllnAllRetrieve(iExecutor exe)
        {
            Type vTT = typeof(Anx_Tax_Pd_Ast);

            iTable vTbl = exe.GetTable(vTT);
            iSelect vSlt = exe.GetSelector(vTT);
            Conditions vCond = new Conditions(LogicalOperator.OR);
            // FnSubstring is given start 0 and the prefix length, which is 3 for both "009" and
            // "Fbt". Like then compares that substring with a pattern that has no wildcards, so
            // only that exact prefix matches.
            vCond.Add(new Condition(new FnSubstring(vTbl.TableColumns["P_Fix_Cd"], 0, "009".Length), ConditionalOperator.Like, "009"));
            vCond.Add(new Condition(new FnSubstring(vTbl.TableColumns["P_Fix_Cd"], 0, "Fbt".Length), ConditionalOperator.Like, "Fbt"));
            vCond.Add(new Condition(vTbl.TableColumns["P_Fix_Cd"], ConditionalOperator.Equal, "082_AdvTax"));
            vCond.Add(new Condition(vTbl.TableColumns["P_Fix_Cd"], ConditionalOperator.Equal, "083_SaTax"));
            // The OR group is added as a single condition on the selector, so any condition added
            // later combines with the group as a whole.
            vSlt.Conditions.Add(vCond);
            Anx_Tax_Pd_Ast[] vTxChln = (Anx_Tax_Pd_Ast[])exe.ExecuteSelect(vSlt);
            sLogger.Debug("got rows:" + vTxChln.Length);
            // Callers always receive a non-null array; an empty result becomes a fresh zero-length
            // array.
            return (vTxChln != null && vTxChln.Length > 0) ? vTxChln : new Anx_Tax_Pd_Ast[] { };
        }
        public DocsInfo DocsRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<DocsInfo> vDlg = new SetupInfoExecutorSessCust<DocsInfo>(
                pSessionKey, mSsnMgr, "Retrieve Docs/List", pCustId, DocsRetrieve);
            sLogger.Debug("retrieving Doc.Details info for custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("Doc.Details retrieved for custId: " + pCustId);
            return vDlg.Info;
        }

        /// <summary>
        /// Builds DocsInfo from three sources. The customer's Anx_Doc_Nos rows are passed to
        /// SetDocNo. Three note sets are fetched by GetAnxNotes, keyed by the eModules names as
        /// strings. Master notes for modules 8 and 1 are fetched without a customer filter.
        /// </summary>
        private DocsInfo DocsRetrieve(iExecutor exe, long pCustId)
        {
            DocsInfo vDocls = new DocsInfo();
            vDocls.SetDocNo((Anx_Doc_Nos[])FindByCustId(exe, typeof(Anx_Doc_Nos), pCustId));
            vDocls.AnxNoteDoc = GetAnxNotes(exe, pCustId, eModules.LDocA.ToString());
            vDocls.AnxNoteXmpt = GetAnxNotes(exe, pCustId, eModules.LXmtI.ToString());
            vDocls.AnxNoteSi = GetAnxNotes(exe, pCustId, eModules.SofI.ToString());

            vDocls.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 8, 1 });

            return vDocls;
        }

        public void DocsSave(long pSessionKey, long pCustId, DocsInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<DocsInfo> vDlg = new SetupVoidExecutorSessCustInfo<DocsInfo>(
                pSessionKey, mSsnMgr, "Save Docs/List", pCustId, pInfo, DocsSave);
            sLogger.Debug("saving Doc.Details custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("saving Doc.Details complete");
        }

        /// <summary>
        /// Removes the customer's doc-number rows and the three note objects, then inserts DocNos
        /// unconditionally. A note is inserted again only if AddAnxNoteIfContent adds it; any note
        /// it leaves out stays deleted.
        /// </summary>
        private void DocsSave(iExecutor exe, long pCustId, DocsInfo pInfo)
        {
            DeleteByCustId(exe, typeof(Anx_Doc_Nos), pCustId);
            // The notes are deleted as entity objects rather than by a Cust_Id condition, so the
            // delete acts on whatever those three objects identify.
            exe.Delete(new object[] { pInfo.AnxNoteDoc, pInfo.AnxNoteXmpt, pInfo.AnxNoteSi });

            List<object> vIns = new List<object>();
            vIns.Add(pInfo.DocNos);
            AddAnxNoteIfContent(vIns, pInfo.AnxNoteDoc);
            AddAnxNoteIfContent(vIns, pInfo.AnxNoteXmpt);
            AddAnxNoteIfContent(vIns, pInfo.AnxNoteSi);
            exe.Insert(vIns.ToArray());
        }

        public AppntmtInfo AppntmtRetrieve(long pSessionKey, long pStaffId)
        {
            // The staff id travels in the customer-id slot of the customer-style executor
            // delegate.
            SetupInfoExecutorSessCust<AppntmtInfo> vDlg = new SetupInfoExecutorSessCust<AppntmtInfo>(
                pSessionKey, mSsnMgr, "Retrieve", pStaffId, AppntmtRetrieve);
            sLogger.Debug("retrieving App. info for StaffId : " + pStaffId);
            vDlg.Execute();
            sLogger.Debug("App. retrieved for StaffId: " + pStaffId);
            return vDlg.Info;
        }

        /// <summary>
        /// Staff id 1 is treated as the admin; any other id sees only rows whose Staff_Id matches.
        /// </summary>
        private AppntmtInfo AppntmtRetrieve(iExecutor exe, long pStaffId)
        {
            AppntmtInfo vAppInfo = new AppntmtInfo();
            iTable vTbl = null;
            iSelect vSlt = null;
            //retrieve all the appoinment if admin logged in,
            // else staff specific appointments
            if (pStaffId == 1)
            {
                // if admin then return every records
                vAppInfo.AppMn = (Misc_Appntmnt[])exe.ExecuteSelect(typeof(Misc_Appntmnt));
            }
            else
            {
                vTbl = exe.GetTable(typeof(Misc_Appntmnt));
                vSlt = exe.GetSelector(typeof(Misc_Appntmnt));
                AddCondition(vSlt.Conditions, vTbl, "Staff_Id", ConditionalOperator.Equal, pStaffId);
                vAppInfo.AppMn = (Misc_Appntmnt[])exe.ExecuteSelect(vSlt);
            }
            // The staff list is loaded for every caller, admin or not. It excludes Staff_Cd
            // "ADMIN" and is sorted by Staff_Cd; vSlt and vTbl are reused for this query.
            vSlt = exe.GetSelector(typeof(Mst_Staff));
            vTbl = exe.GetTable(typeof(Mst_Staff));
            vSlt.Conditions.Add(new Condition(vTbl.TableColumns["Staff_Cd"], ConditionalOperator.NotEqual, "ADMIN"));
            vSlt.Sort.Add(vTbl.TableColumns["Staff_Cd"]);
            vAppInfo.Staffs = (Mst_Staff[])exe.ExecuteSelect(vSlt);
            return vAppInfo;
        }
        /// <summary>
        /// Save the appointment apintments
        /// </summary>
        public void AppntmtSave(long pSessionKey, long pStaffId, AppntmtInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<AppntmtInfo> vDlg = new SetupVoidExecutorSessCustInfo<AppntmtInfo>(
                pSessionKey, mSsnMgr, "Save", pStaffId, pInfo, AppntmtSave);
            sLogger.Debug("saving App. StaffId : " + pStaffId);
            vDlg.Execute();
            sLogger.Debug("saving App. complete");
        }

        private void AppntmtSave(iExecutor exe, long pStaffId, AppntmtInfo pInfo)
        {
            iTable vTbl = exe.GetTable(typeof(Misc_Appntmnt));
            // With no condition added, the deletor removes every appointment. For staff 1, an
            // admin save must therefore carry all staff members' appointments, or theirs are lost.
            // For staff 5, only rows with Staff_Id 5 are removed.
            iDelete vDlt = exe.GetDeletor(typeof(Misc_Appntmnt));
            if (pStaffId != 1) // if (pStaffId != 1), means not admin then delete only particular staffId related records
                vDlt.Conditions.Add(new Condition(vTbl.TableColumns["Staff_Id"], ConditionalOperator.Equal, pStaffId));
            exe.ExecuteInsUpdDel(vDlt);
            // This loop only logs each appointment's date and time; it changes nothing.
            foreach (Misc_Appntmnt vItem in pInfo.AppMn)
            {
                sLogger.Debug("appointment date[" + vItem.A_Date + "] time[" + vItem.A_Time + "]");
            }

            {
                // insert appointment records
                List<object> vInserts = new List<object>();
                // The inserted rows' Staff_Id is not compared with pStaffId, so a staff member's
                // save may insert rows belonging to another staff id.
                vInserts.AddRange(pInfo.AppMn);
                exe.Insert(vInserts.ToArray());
            }
        }
        public LibrryInfo LibrryRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<LibrryInfo> vDlg = new SetupInfoExecutorSess<LibrryInfo>(
                pSessionKey, mSsnMgr, "Retrieve", LibrryRetrieve);
            sLogger.Debug("retrieving Library");
            vDlg.Execute();
            sLogger.Debug("retrieved Library");
            return vDlg.Info;
        }

        /// <summary>
        /// Returns every Misc_Library row; the library is not scoped by customer or staff.
        /// </summary>
        private LibrryInfo LibrryRetrieve(iExecutor exe)
        {
            LibrryInfo vLibrry = new LibrryInfo();
            vLibrry.Librry = (Misc_Library[])exe.ExecuteSelect(typeof(Misc_Library));
            return vLibrry;
        }

        public void LibrrySave(long pSessionKey, LibrryInfo pInfo)
        {
            SetupVoidExecutorSessInfo<LibrryInfo> vDlg = new SetupVoidExecutorSessInfo<LibrryInfo>(
                pSessionKey, mSsnMgr, "Save", pInfo, LibrrySave);
            sLogger.Debug("saving Mst Category");
            vDlg.Execute();
            sLogger.Debug("saving Mst Category complete");
        }

        /// <summary>
        /// The deletor has no condition, so the whole Misc_Library table is cleared before
        /// pInfo.Librry is inserted in its place.
        /// </summary>
        private void LibrrySave(iExecutor exe, LibrryInfo pInfo)
        {
            iDelete vDlt = exe.GetDeletor(typeof(Misc_Library));
            exe.ExecuteInsUpdDel(vDlt);
            exe.Insert(pInfo.Librry);
        }
        public InOutInfo InOutRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<InOutInfo> vDlg = new SetupInfoExecutorSessCust<InOutInfo>(
                pSessionKey, mSsnMgr, "Retrieve Inw/Outw", pCustId, InOutRetrieve);
            sLogger.Debug("retrieving Inward/Outward for custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("Inward/Outward retrieved for custId: " + pCustId);
            return vDlg.Info;
        }

        /// <summary>
        /// The log reads InMn from a freshly built InOutInfo, before SplitInOut runs. It therefore
        /// reports that initial value, not the number of rows fetched, and InMn must be non-null on
        /// construction.
        /// </summary>
        private InOutInfo InOutRetrieve(iExecutor exe, long pCustId)
        {
            InOutInfo vInOut = new InOutInfo();
            sLogger.Debug("retrieve Inward/Outward : " + vInOut.InMn.Length);
            // All of the customer's Anx_InOut rows arrive in one array; SplitInOut separates them
            // into the inward and outward collections.
            vInOut.SplitInOut((Anx_InOut[])FindByCustId(exe, typeof(Anx_InOut), pCustId));
            return vInOut;
        }

        public void InOutSave(long pSessionKey, long pCustId, InOutInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<InOutInfo> vDlg = new SetupVoidExecutorSessCustInfo<InOutInfo>(
                pSessionKey, mSsnMgr, "Save Inw/Outw", pCustId, pInfo, InOutSave);
            sLogger.Debug("saving Inward/Outwrad custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("saving Inward/Outward complete");
        }

        /// <summary>
        /// Deletes every Anx_InOut row of the customer, then inserts InMn and OutMn together. Both
        /// must be non-null for AddRange.
        /// </summary>
        public void InOutSave(iExecutor exe, long pCustId, InOutInfo pInfo)
        {
            DeleteByCustId(exe, typeof(Anx_InOut), pCustId);

            List<object> vIns = new List<object>();
            vIns.AddRange(pInfo.InMn);
            vIns.AddRange(pInfo.OutMn);
            exe.Insert(vIns.ToArray());
        }
        public AdvTxCalInfo AdvTxCalRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<AdvTxCalInfo> vDlg = new SetupInfoExecutorSessCust<AdvTxCalInfo>(
                pSessionKey, mSsnMgr, "Retrieve", pCustId, AdvTxCalRetrieve);
            sLogger.Debug("retrieving Adv.Tx.Cal for custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("Adv.Tx.Cal retrieved for custId: " + pCustId);
            return vDlg.Info;
        }

        /// <summary>
        /// Loads both Anx_AdvTax_Cal and Anx_Fnl_Vals rows for the customer.
        /// </summary>
        private AdvTxCalInfo AdvTxCalRetrieve(iExecutor exe, long pCustId)
        {
            AdvTxCalInfo vAdvTxCal = new AdvTxCalInfo();

            vAdvTxCal.AtcMn = (Anx_AdvTax_Cal[])FindByCustId(exe, typeof(Anx_AdvTax_Cal), pCustId);
            sLogger.Debug("retrieve Adv.Tx.Cal : " + vAdvTxCal.AtcMn.Length);
            vAdvTxCal.FnlVals = (Anx_Fnl_Vals[])FindByCustId(exe, typeof(Anx_Fnl_Vals), pCustId);
            sLogger.Debug("retrieve Fnl.Vals : " + vAdvTxCal.FnlVals.Length);
            return vAdvTxCal;
        }

        public void AdvTxCalSave(long pSessionKey, long pCustId, AdvTxCalInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<AdvTxCalInfo> vDlg = new SetupVoidExecutorSessCustInfo<AdvTxCalInfo>(
                pSessionKey, mSsnMgr, "Save Adv.Tax Cal", pCustId, pInfo, AdvTxCalSave);
            sLogger.Debug("saving Adv.Tx.Cal custId : " + pCustId);
            vDlg.Execute();
            sLogger.Debug("saving Adv.Tx.Cal complete");
        }

        /// <summary>
        /// Rewrites only Anx_AdvTax_Cal. FnlVals, although returned by the retrieve, is neither
        /// deleted nor inserted here.
        /// </summary>
        public void AdvTxCalSave(iExecutor exe, long pCustId, AdvTxCalInfo pInfo)
        {
            DeleteByCustId(exe, typeof(Anx_AdvTax_Cal), pCustId);

            List<object> vIns = new List<object>();
            vIns.AddRange(pInfo.AtcMn);
            exe.Insert(vIns.ToArray());
        }

        /// <summary>
        /// Returns the select result as an untyped Array; callers cast it to the entity array type
        /// they asked for.
        /// </summary>
        private Array FindByCustId(iExecutor exe, Type pType, long pCustId)
        {
            iSelect vSlt = GetFindByCustIdSelector(exe, pType, pCustId);
            return (Array)exe.ExecuteSelect(vSlt);
        }

        /// <summary>
        /// Wraps the customer id in a Literal and adds it as a Cust_Id equality condition. Callers
        /// may append further conditions before executing, as the moded ChllnRetrieve does with
        /// Module.
        /// </summary>
        private static iSelect GetFindByCustIdSelector(iExecutor exe, Type pType, long pCustId)
        {
            iTable vTbl = exe.GetTable(pType);
            iSelect vSlt = exe.GetSelector(pType);
            vSlt.Conditions.Add(
                        new Condition(
                            vTbl.TableColumns["Cust_Id"],
                            ConditionalOperator.Equal,
                            new Literal(pCustId)
                        )
                    );
            return vSlt;
        }

        /// <summary>
        /// Returns the count reported by ExecuteInsUpdDel for the delete.
        /// </summary>
        private int DeleteByCustId(iExecutor exe, Type pType, long pCustId)
        {
            iDelete vSlt = GetDeleteByCustIdDeletor(exe, pType, pCustId);
            return exe.ExecuteInsUpdDel(vSlt);
        }

        /// <summary>
        /// Counterpart to GetFindByCustIdSelector that returns the deletor without executing it.
        /// This lets AstPdSave and ChllnSave add a Module condition first.
        /// </summary>
        private static iDelete GetDeleteByCustIdDeletor(iExecutor exe, Type pType, long pCustId)
        {
            iDelete vSlt = exe.GetDeletor(pType);
            iTable vTbl = exe.GetTable(pType);
            vSlt.Conditions.Add(
                        new Condition(
                            vTbl.TableColumns["Cust_Id"],
                            ConditionalOperator.Equal,
                            new Literal(pCustId)
                        )
                    );
            return vSlt;
        }

        /// <summary>
        /// Deletes by both Cust_Id and Module in one call. Module is compared here with a string
        /// Literal, whereas AstPdSave compares it with the integer 1 and ChllnSave with
        /// Chlln_Module.
        /// </summary>
        private int DeleteByCustIdModule(iExecutor exe, Type pType, long pCustId, String pModule)
        {
            iDelete vSlt = exe.GetDeletor(pType);
            iTable vTbl = exe.GetTable(pType);
            vSlt.Conditions.Add(
                        new Condition(
                            vTbl.TableColumns["Cust_Id"],
                            ConditionalOperator.Equal,
                            new Literal(pCustId)
                        )
                    );
            vSlt.Conditions.Add(
                        new Condition(
                            vTbl.TableColumns["Module"],
                            ConditionalOperator.Equal,
                            new Literal(pModule)
                        )
                    );
            return exe.ExecuteInsUpdDel(vSlt);
		}
	}
}
