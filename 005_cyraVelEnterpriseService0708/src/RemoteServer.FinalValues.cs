/*
 * Implements the remote-server operations that load and save one customer's annexure data: final
 * values, minor details, user parameters, fringe-benefit tax, distributed profit, TDS on salaries
 * and IT FA data. Each public method takes a session key and builds a SetupXxxExecutor around the
 * session manager, a label and the matching private overload, which it passes as the callback. It
 * calls Execute and, for retrievals, returns the executor's Info. The private overloads build
 * selectors and deletors from the executor's table metadata and run them. Saves replace data
 * rather than merge it: they first delete the customer's rows for the affected module or year,
 * then insert the new set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using sellaVex.Library;
using cs_Fa.Library0708;
using cyraVel.Common0708;
using cyraVel.Library0708;
using log4net;
namespace cyraVel.EnterpriseService0708
{
    using _exp = abstraction.tattva.sql;
    using exe = abstraction.tattva.sql.iExecutor;
    using del = abstraction.tattva.sql.iDelete;
    using sel = abstraction.tattva.sql.iSelect;

    internal partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer, iEnterpriseRemoteBillingServer, iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer
    {
        #region helpers
        /// <summary>
        /// Filters Anx_Notes on both Cust_Id and Module and returns only the first row. When
        /// nothing matches, it returns a fresh empty Anx_Notes instead of null, so callers can read
        /// it without a null check.
        /// </summary>
        private Anx_Notes GetAnxNotes(exe exe, long pCustId, string pModule)
        {
            Type TYP = typeof(Anx_Notes);
            _exp.iTable TBL = exe.GetTable(TYP);
            _exp.iSelect SEL = exe.GetSelector(TYP);
            SEL.Conditions.Add(new _exp.Condition(TBL.TableColumns["Cust_Id"], _exp.ConditionalOperator.Equal, new _exp.Literal(pCustId)));
            SEL.Conditions.Add(new _exp.Condition(TBL.TableColumns["Module"], _exp.ConditionalOperator.Equal, new _exp.Literal(pModule)));
            Anx_Notes[] ANXS = (Anx_Notes[])exe.ExecuteSelect(SEL);
            if (ANXS == null || ANXS.Length <= 0) return new Anx_Notes();
            return ANXS[0];

        }
        /// <summary>
        /// Uses the same Cust_Id and Module filter as GetAnxNotes but works for any mapped type. It
        /// returns the raw ExecuteSelect result as object, so the caller casts it to the array of
        /// pType, as MinorRetrieve does with Anx_Misc_Prm[].
        /// </summary>
        private object FindByCustIdModule(exe exe, Type pType, long pCustId, string pModule)
        {
            _exp.iTable TBL = exe.GetTable(pType);
            _exp.iSelect SEL = exe.GetSelector(pType);
            SEL.Conditions.Add(new _exp.Condition(TBL.TableColumns["Cust_Id"], _exp.ConditionalOperator.Equal, new _exp.Literal(pCustId)));
            SEL.Conditions.Add(new _exp.Condition(TBL.TableColumns["Module"], _exp.ConditionalOperator.Equal, new _exp.Literal(pModule)));
            return exe.ExecuteSelect(SEL);
        }
        /// <summary>
        /// The params array lets callers pass several category codes at once. The InCondition on
        /// Anx_Module matches any of them; for example, (exe, 1, 3) selects the rows whose
        /// Anx_Module is 1 or 3.
        /// </summary>
        private Mst_Anx_Notes[] FindMstAnxNotesByModule(exe exe, params int[] pCategs)
        {
            _exp.iTable TBL = exe.GetTable(typeof(Mst_Anx_Notes));
            _exp.iSelect SEL = exe.GetSelector(typeof(Mst_Anx_Notes));
            SEL.Conditions.Add(new _exp.InCondition(TBL.TableColumns["Anx_Module"], pCategs));
            return (Mst_Anx_Notes[])exe.ExecuteSelect(SEL);
        }
        /// <summary>
        /// Same pattern as FindMstAnxNotesByModule, but for Mst_Partic, filtering its Modul_Categ
        /// column against the given codes.
        /// </summary>
        private Mst_Partic[] FindMstParticNotesByModule(exe exe, params int[] pCategs)
        {
            _exp.iTable TBL = exe.GetTable(typeof(Mst_Partic));
            _exp.iSelect SEL = exe.GetSelector(typeof(Mst_Partic));
            SEL.Conditions.Add(new _exp.InCondition(TBL.TableColumns["Modul_Categ"], pCategs));
            return (Mst_Partic[])exe.ExecuteSelect(SEL);
        }
        /// <summary>
        /// Skips null notes and notes whose text has no content. It dereferences lNote.Anx_Note, so
        /// a note whose Anx_Note is null throws here instead of being skipped.
        /// </summary>
        private void AddAnxNoteIfContent(IList lList, Anx_Notes lNote)
        {
            if(lNote != null && UtilsString.HasContent(lNote.Anx_Note.TextValue)) lList.Add(lNote);            
        }

        /// <summary>
        /// Shortcut that looks up the column by name and wraps pValue in a Literal before adding
        /// the condition. An unknown column name fails at the TableColumns lookup.
        /// </summary>
        private static void AddCondition(_exp.Conditions pConditions, _exp.iTable pTable, string pColumnName, _exp.ConditionalOperator pCondition, object pValue)
        {
            pConditions.Add(
                new _exp.Condition(pTable.TableColumns[pColumnName], pCondition, new _exp.Literal(pValue))
                );
        }
        /// <summary>
        /// Unlike the helpers above, this passes pCustId and YearCN straight to the Condition
        /// overload without a Literal. The cast to T[] needs ExecuteSelect to return an array of
        /// exactly T.
        /// </summary>
        private T[] SelectByCustIdYear<T>(exe pExe, long pCustId, int YearCN)
        {
            sel lSel = pExe.GetSelector(typeof(T));
            _exp.iTable lTabCusts = pExe.GetTable(typeof(T));
            lSel.Conditions.Add(new _exp.Condition(lTabCusts.TableColumns["Cust_Id"], _exp.ConditionalOperator.Equal, pCustId));
            lSel.Conditions.Add(new _exp.Condition(lTabCusts.TableColumns["Year_CN"], _exp.ConditionalOperator.Equal, YearCN));
            return (T[])pExe.ExecuteSelect(lSel);
        }
        #endregion

        #region Final Values Data
        public void FnlValsSave(long pSessionKey, FnlValsInfo pInfo)
        {
            SetupVoidExecutorSessInfo<FnlValsInfo> loSE = new SetupVoidExecutorSessInfo<FnlValsInfo>(pSessionKey, mSsnMgr,
                "Save Fnl.Vals", pInfo, FnlValsSave
                );
            // pInfo.Module is read here, before Execute, so a null pInfo throws before any session
            // work starts.
            sLogger.Debug("saving final info: " + pInfo.Module);
            loSE.Execute();
            sLogger.Debug("saved final info: " + pInfo.Module);
        }
        /// <summary>
        /// Replaces one module's final values for one customer. The delete must come before the
        /// insert; in the other order, the rows just inserted would be removed again. Rows for
        /// other modules of the same customer are kept.
        /// </summary>
        private void FnlValsSave(exe exe, FnlValsInfo pInfo)
        {
            DeleteByCustIdModule(
                exe, typeof(Anx_Fnl_Vals),
                pInfo.CustId, pInfo.Module.ToString()
                );
            exe.Insert(pInfo.FinalValues);
        }
        public Anx_Fnl_Vals[] FnlValsRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<Anx_Fnl_Vals[]> loSE = new SetupInfoExecutorSessCust<Anx_Fnl_Vals[]>(
                pSessionKey, mSsnMgr, "Retrieve Fnl.Vals.", pCustId, FnlValsRetrieve
                );
            sLogger.Debug("retrieving final values of: " + pCustId);
            loSE.Execute();
            sLogger.Debug("retrieved final values of: " + pCustId);
            return loSE.Info;
        }
        /// <summary>
        /// Returns every Anx_Fnl_Vals row of the customer across all modules, with no Module
        /// filter.
        /// </summary>
        private Anx_Fnl_Vals[] FnlValsRetrieve(exe exe, long pCustId)
        {
            return (Anx_Fnl_Vals[])FindByCustId(exe, typeof(Anx_Fnl_Vals), pCustId);
        }
        public Anx_Fnl_Vals[] FnlValsRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<Anx_Fnl_Vals[]> loSE = new SetupInfoExecutorSess<Anx_Fnl_Vals[]>(
                pSessionKey, mSsnMgr, "Retrieve", FnlValsRetrieve
                );
            sLogger.Debug("retrieving All final values");
            loSE.Execute();
            sLogger.Debug("retrieved All final values");
            return loSE.Info;
        }
        /// <summary>
        /// Runs an unfiltered select by type, so the result holds the final values of every
        /// customer.
        /// </summary>
        private Anx_Fnl_Vals[] FnlValsRetrieve(exe exe)
        {
            return (Anx_Fnl_Vals[])exe.ExecuteSelect(typeof(Anx_Fnl_Vals));
        }
        #endregion

        #region Minor Data
        public MinorInfo MinorRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<MinorInfo> loSE = new SetupInfoExecutorSessCust<MinorInfo>(
                pSessionKey, mSsnMgr, "Retrieve Minor", pCustId, MinorRetrieve
                );
            sLogger.Debug("retrieving minor data for: " + pCustId);
            loSE.Execute();
            sLogger.Debug("retrieved minor data for: " + pCustId);
            return loSE.Info;
        }
        public MinorInfo MinorRetrieve(exe exe, long pCustId)
        {
            MinorInfo lInfo = new MinorInfo();
            // Minor details are held in the general Anx_Misc_Prm table, told apart by the module
            // name eModules.MNR.ToString(). The log line below reads lMinors.Length, so it
            // depends on ExecuteSelect returning an array and not null.
            Anx_Misc_Prm[] lMinors = (Anx_Misc_Prm[])FindByCustIdModule(exe, typeof(Anx_Misc_Prm), pCustId, eModules.MNR.ToString());
            // AddMinorData receives the array as it is.
            lInfo.AddMinorData(lMinors);
            sLogger.Debug("found minor items count: " + lMinors.Length);
            return lInfo;
        }
        public void MinorSave(long pSessionKey, long pCustId, MinorInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<MinorInfo> loSE = new SetupVoidExecutorSessCustInfo<MinorInfo>(pSessionKey, mSsnMgr,
                "Save Minor", pCustId, pInfo, MinorSave);
            sLogger.Debug("saving minor data for: " + pCustId);
            loSE.Execute();
            sLogger.Debug("saved minor data for: " + pCustId);
        }
        /// <summary>
        /// Only Anx_Misc_Prm rows tagged with the MNR module for this customer are deleted. Rows of
        /// other modules in the shared table survive, and SaveItems supplies the replacement rows.
        /// </summary>
        private void MinorSave(exe exe, long pCustId, MinorInfo pInfo)
        {
            DeleteByCustIdModule(exe, typeof(Anx_Misc_Prm), pCustId, eModules.MNR.ToString());
            exe.Insert(pInfo.SaveItems());
        }
        #endregion

        #region User Param Data
        public UserParamInfo UserParamRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<UserParamInfo> loSE = new SetupInfoExecutorSess<UserParamInfo>(
                pSessionKey, mSsnMgr, "Retrieve", UserParamRetrieve
                );
            sLogger.Debug("retrieving User Param");
            loSE.Execute();
            sLogger.Debug("User Param retrieved");
            return loSE.Info;
        }
        /// <summary>
        /// UserParam has no customer filter, so the whole set of user parameters is returned
        /// together.
        /// </summary>
        private UserParamInfo UserParamRetrieve(exe exe)
        {
            UserParamInfo lInfo = new UserParamInfo();
            lInfo.UserPrm = (UserParam[])exe.ExecuteSelect(typeof(UserParam));
            return lInfo;
        }

        public void UserParamSave(long pSessionKey, UserParamInfo pInfo)
        {
            SetupVoidExecutorSessInfo<UserParamInfo> loSE = new SetupVoidExecutorSessInfo<UserParamInfo>(pSessionKey, mSsnMgr,
                "Save", pInfo, UserParamSave
                );
            sLogger.Debug("saving User Param");
            loSE.Execute();
            sLogger.Debug("saving User Param complete");
        }
        /// <summary>
        /// The deletor gets no conditions, unlike the per-customer deletes elsewhere, so
        /// pInfo.UserPrm replaces the stored parameters as a whole. The deletion runs first so the
        /// inserted rows are not removed by it.
        /// </summary>
        private  void UserParamSave(exe exe, UserParamInfo pInfo)
        {
            del TODEL = exe.GetDeletor(typeof(UserParam));
            exe.ExecuteInsUpdDel(TODEL);
            exe.Insert(pInfo.UserPrm);
        }
        #endregion

        #region Fbt Data
        /// <summary>
        /// The year code travels in the executor's mode slot, which is why the CustMode setup type
        /// is used.
        /// </summary>
        public FbtInfo FbtRetrieve(long pSessionKey, long pCustId, int pYear_CN)
        {
            SetupInfoExecutorSessCustMode<FbtInfo> loSE = new SetupInfoExecutorSessCustMode<FbtInfo>(
                pSessionKey, mSsnMgr, "Retrieve", pCustId, pYear_CN, FbtRetrieve
                );
            sLogger.Debug("retrieving Fbt for custId : " + pCustId);
            loSE.Execute();
            sLogger.Debug("Fbt retrieved for custId: " + pCustId);
            return loSE.Info;
        }
        /// <summary>
        /// Gathers four sources into one FbtInfo: annexure rows for the year, advance challans,
        /// self-assessment challans and the filed-return record. Each query adds its own conditions
        /// to a fresh per-customer selector.
        /// </summary>
        private FbtInfo FbtRetrieve(exe exe, long pCustId, int pYear_CN)
        {
            FbtInfo lInfo = new FbtInfo(pYear_CN);

            _exp.iTable TabFh = exe.GetTable(typeof(Fbt_Anex));
            _exp.iSelect SelFh = GetFindByCustIdSelector(exe,typeof(Fbt_Anex), pCustId);
            SelFh.Conditions.Add(new _exp.Condition(TabFh.TableColumns["Year_CN"], _exp.ConditionalOperator.Equal, new _exp.Literal(pYear_CN)));
            // SplitFbtModules distributes the year's annexure rows over the FbtInfo collections.
            // The log line that follows reads FbtMn.Length, so FbtMn must be non-null after the
            // split.
            lInfo.SplitFbtModules((Fbt_Anex[])exe.ExecuteSelect(SelFh));
            sLogger.Debug("retrieve FbtCur : " + lInfo.FbtMn.Length);

            // TabFh is reassigned to Anx_Tax_Pd_Ast here, and that same table reference is reused
            // for the self-assessment condition further down.
            TabFh = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            SelFh = GetFindByCustIdSelector(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            // The challan code depends on the year: a year code of 1 selects "FbtChln_FbtCur", and
            // any other value, for example 2, selects "FbtChln_FbtNxt". Either result is stored in
            // FbtChln_AdvCur.
            SelFh.Conditions.Add(new _exp.Condition(TabFh.TableColumns["P_Fix_Cd"], _exp.ConditionalOperator.Equal,
                pYear_CN == 1 ? "FbtChln_FbtCur" : "FbtChln_FbtNxt"));
            lInfo.FbtChln_AdvCur = (Anx_Tax_Pd_Ast[])exe.ExecuteSelect(SelFh);

            SelFh = GetFindByCustIdSelector(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            // Self-assessment challans are selected by code alone, with no year condition, so the
            // same rows are returned for every year.
            SelFh.Conditions.Add(new _exp.Condition(TabFh.TableColumns["P_Fix_Cd"], _exp.ConditionalOperator.Equal, "FbtChln_FbtSa"));
            lInfo.FbtChln_Sa = (Anx_Tax_Pd_Ast[])exe.ExecuteSelect(SelFh);

            // The filed-return query filters only on the customer. When several rows exist, the
            // first is kept; when none exist, FbtReturnDtls keeps whatever the FbtInfo(pYear_CN)
            // constructor gave it.
            SelFh = GetFindByCustIdSelector(exe, typeof(Fbt_Return_Filed), pCustId);
            Fbt_Return_Filed[] lReturnDtls = (Fbt_Return_Filed[])exe.ExecuteSelect(SelFh);
            if (lReturnDtls != null
                && lReturnDtls.Length > 0)
            {
                lInfo.FbtReturnDtls = lReturnDtls[0];
            }

            return lInfo;
        }
        public Fbt_Return_Filed[] FbtRetrieveRetFylg(long pSessionKey, int pYear_CN)
        {
            SetupInfoExecutorSess<Fbt_Return_Filed[]> loSE =
                new SetupInfoExecutorSess<Fbt_Return_Filed[]>(
                    pSessionKey, mSsnMgr, "Retrieve Fbt Return Details",
                    FbtRetrieveRetFylg
                    );
            sLogger.Debug("Retrieving Fbt Filed Return Details");
            loSE.Execute();
            sLogger.Debug("Fbt Filed Return Details retrieved");
            return loSE.Info;
        }
        /// <summary>
        /// Unfiltered select that returns the filed-return rows of every customer.
        /// </summary>
        private Fbt_Return_Filed[] FbtRetrieveRetFylg(exe exe)
        {
            return (Fbt_Return_Filed[])exe.ExecuteSelect(typeof(Fbt_Return_Filed));
        }
        public void FbtSave(long pSessionKey, long pCustId, FbtInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<FbtInfo> loSE = new SetupVoidExecutorSessCustInfo<FbtInfo>(
                pSessionKey, mSsnMgr, "Save", pCustId, pInfo, FbtSave
                );
            sLogger.Debug("saving Fbt custId : " + pCustId);
            loSE.Execute();
            sLogger.Debug("saving Fbt complete");
        }
        /// <summary>
        /// The annexure delete is limited to pInfo.Year_CN, so other years' Fbt_Anex rows stay. The
        /// filed-return delete covers every Fbt_Return_Filed row of the customer. The challan rows
        /// in Anx_Tax_Pd_Ast are neither deleted nor inserted here.
        /// </summary>
        public void FbtSave(exe exe, long pCustId, FbtInfo pInfo)
        {
            _exp.iTable TabFh = exe.GetTable(typeof(Fbt_Anex));
            del delFh = GetDeleteByCustIdDeletor(exe, typeof(Fbt_Anex), pCustId);
            delFh.Conditions.Add(new _exp.Condition(TabFh.TableColumns["Year_CN"], _exp.ConditionalOperator.Equal, pInfo.Year_CN));
            exe.ExecuteInsUpdDel(delFh);
            DeleteByCustId(exe, typeof(Fbt_Return_Filed), pCustId);
            // Mixed entity types are gathered into one object list so that a single Insert call
            // receives them all. AddRange throws on a null FbtMn or FbtMisc.
            List<object> lLtFiles = new List<object>();
            lLtFiles.AddRange(pInfo.FbtMn);
            lLtFiles.AddRange(pInfo.FbtMisc);
            // A missing return record is simply not inserted. Because the delete above already
            // removed the customer's old record, that customer is left without one.
            if (pInfo.FbtReturnDtls != null)
            {
                lLtFiles.Add(pInfo.FbtReturnDtls);
            }
            exe.Insert(lLtFiles.ToArray());
        }
        #endregion

        #region Distribution of Profit Data
        public DstrbtProfInfo CoDstrbtdProfRetrieve(long pSessionKey, long pCustId, int pMode)
        {
            SetupInfoExecutorSessCustMode<DstrbtProfInfo> lSE = new SetupInfoExecutorSessCustMode<DstrbtProfInfo>(
                pSessionKey, mSsnMgr, "Retrieve", pCustId, pMode, CoDstrbtdProfRetrieve
                );
            sLogger.Debug("retrieving Co.Distributed Profit Info for custId : " + pCustId);
            lSE.Execute();
            sLogger.Debug("Co.Distributed Profit retrieved for custId: " + pCustId);
            return lSE.Info;
        }
        /// <summary>
        /// Distributed-profit entries live in the shared Anx_Tax_Pd_Ast table and are picked out by
        /// Module 5. The log line reads TxDP.Length, so it relies on the select returning an array
        /// and not null.
        /// </summary>
        private DstrbtProfInfo CoDstrbtdProfRetrieve(exe exe, long pCustId, int pMode)
        {
            DstrbtProfInfo lInfo = new DstrbtProfInfo();

            _exp.iTable TabFh = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            _exp.iSelect lSel = GetFindByCustIdSelector(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            lSel.Conditions.Add(new _exp.Condition(TabFh.TableColumns["Module"], _exp.ConditionalOperator.Equal, 
                5));
            lInfo.TxDP = (Anx_Tax_Pd_Ast[])exe.ExecuteSelect(lSel);
            sLogger.Debug("-- Retrieve Co.DP : " + lInfo.TxDP.Length);
            return lInfo;
        }
        public void CoDstrbtdProfSave(long pSessionKey, long pCustId, DstrbtProfInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<DstrbtProfInfo> lSE = new SetupVoidExecutorSessCustInfo<DstrbtProfInfo>(
                pSessionKey, mSsnMgr, "Save Co.DP", pCustId, pInfo, CoDstrbtdProfSave
                );
            sLogger.Debug("saving Co.DP custId : " + pCustId);
            lSE.Execute();
            sLogger.Debug("saving Co.DP complete");
        }
        /// <summary>
        /// Only this customer's rows with Module 5 are deleted, which leaves the TDS rows (Module
        /// 6) of the same table intact. The copy into List&lt;object&gt; turns TxDP into the
        /// object[] that Insert receives, and a null TxDP throws in AddRange.
        /// </summary>
        private void CoDstrbtdProfSave(exe exe, long pCustId, DstrbtProfInfo pInfo)
        {
            _exp.iTable TabFh = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            del delFh = GetDeleteByCustIdDeletor(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            delFh.Conditions.Add(new _exp.Condition(TabFh.TableColumns["Module"], _exp.ConditionalOperator.Equal, 5));
            exe.ExecuteInsUpdDel(delFh);

            List<object> lLtFiles = new List<object>();
            lLtFiles.AddRange(pInfo.TxDP);
            exe.Insert(lLtFiles.ToArray());
        }
        #endregion

        #region TDS On Salaries

        public TdsSalInfo TdsSal_Retrieve(long pSessionKey, long pCustId, int pMode)
        {
            SetupInfoExecutorSessCustMode<TdsSalInfo> lSE = new SetupInfoExecutorSessCustMode<TdsSalInfo>(
                pSessionKey, mSsnMgr, "Retrieve", pCustId, pMode, TdsSal_Retrieve
                );
            sLogger.Debug("retrieving Tds Salary Info for custId : " + pCustId);
            lSE.Execute();
            sLogger.Debug("Tds Salary retrieved for custId: " + pCustId);
            return lSE.Info;
        }
        /// <summary>
        /// Same as the distributed-profit retrieval but with Module 6, the code that TdsSal_Save
        /// also uses. The length in the log requires a non-null result.
        /// </summary>
        private TdsSalInfo TdsSal_Retrieve(exe exe, long pCustId, int pMode)
        {
            TdsSalInfo lInfo = new TdsSalInfo();

            _exp.iTable TabFh = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            _exp.iSelect lSel = GetFindByCustIdSelector(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            lSel.Conditions.Add(new _exp.Condition(TabFh.TableColumns["Module"], _exp.ConditionalOperator.Equal,
                6));
            lInfo.TxTdsS = (Anx_Tax_Pd_Ast[])exe.ExecuteSelect(lSel);
            sLogger.Debug("-- Retrieve Tds Salary : " + lInfo.TxTdsS.Length);
            return lInfo;
        }
        public void TdsSal_Save(long pSessionKey, long pCustId, TdsSalInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<TdsSalInfo> lSE = new SetupVoidExecutorSessCustInfo<TdsSalInfo>(
                pSessionKey, mSsnMgr, "Save Tds Sal", pCustId, pInfo, TdsSal_Save
                );
            sLogger.Debug("saving Tds Salary custId : " + pCustId);
            lSE.Execute();
            sLogger.Debug("saving Tds Salary complete");
        }
        /// <summary>
        /// Replaces this customer's Module 6 rows: the deletion runs first, then the rows in TxTdsS
        /// are inserted. Other modules in Anx_Tax_Pd_Ast are not touched.
        /// </summary>
        private void TdsSal_Save(exe exe, long pCustId, TdsSalInfo pInfo)
        {
            _exp.iTable TabFh = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            del delFh = GetDeleteByCustIdDeletor(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            delFh.Conditions.Add(new _exp.Condition(TabFh.TableColumns["Module"], _exp.ConditionalOperator.Equal, 6));
            exe.ExecuteInsUpdDel(delFh);

            List<object> lLtFiles = new List<object>();
            lLtFiles.AddRange(pInfo.TxTdsS);
            exe.Insert(lLtFiles.ToArray());
        }
        #endregion

        #region IT FA - Incharge Information

        /// <summary>
        /// As with FbtRetrieve, the year code is carried in the executor's mode slot.
        /// </summary>
        public ItFaInfo ItFaRetrieve(long pSessionKey, long pCustId, int pYear_CN)
        {
            SetupInfoExecutorSessCustMode<ItFaInfo> lSE = new SetupInfoExecutorSessCustMode<ItFaInfo>(
                pSessionKey, mSsnMgr, "Retrieve", pCustId, pYear_CN, ItFaRetrieve
                );
            sLogger.Debug("retrieving ItFa for custId : " + pCustId);
            lSE.Execute();
            sLogger.Debug("ItFa retrieved for custId: " + pCustId);
            return lSE.Info;
        }
        #endregion
    }
}
