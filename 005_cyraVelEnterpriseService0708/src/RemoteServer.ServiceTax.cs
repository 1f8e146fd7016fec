/*
 * Serves the remote client's requests for IT financial-statement modules, user sessions, service
 * tax and TDS records, all held in the database through an iExecutor. Most public methods take a
 * session key and follow one pattern. They wrap an iExecutor overload, passed as a delegate, in a
 * Setup…Executor object together with mSsnMgr and a label, call Execute, and for reads return its
 * Info. The session manager mSsnMgr is the shared state, and the code locks it whenever it reads
 * or changes logins directly. SessionSave is the exception: it gets its own executor, commits or
 * rolls back itself, and wraps every failure in RemoteServerException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using log4net;
using abstraction.tattva.sql;

using cyraVel.Library0708;
using cyraVel.Common0708;

namespace cyraVel.EnterpriseService0708
{
	internal partial class RemoteServer : MarshalByRefObject
		,iEnterpriseRemoteServer
		,sellaVex.Library.iEnterpriseRemoteBillingServer
		,cs_Fa.Library0708.iEnterpriseRemoteFaServer
		,iBasicEnterpriseRemoteServer
	{

		/// <summary>
		/// Builds a per-year IT package with two queries, one over Anx_ItFa and one over
		/// Anx_ItFaQd, both filtered by customer and Year_CN. The first result goes through
		/// SplitItFaModules and the second through SplitIt_Qd, so the ItFaInfo holds both before it
		/// is returned.
		/// </summary>
		private ItFaInfo ItFaRetrieve(iExecutor exe, long pCustId, int pYear_CN)
		{
			ItFaInfo lInfo = new ItFaInfo(pYear_CN);
			iTable lTbl = exe.GetTable(typeof(Anx_ItFa));
			iSelect lSelect = GetFindByCustIdSelector(exe, typeof(Anx_ItFa), pCustId);
			// Narrows the customer selector to the requested year; without this condition rows of
			// every year for the customer would be split into the package.
			lSelect.Conditions.Add(new Condition(lTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
			lInfo.SplitItFaModules((Anx_ItFa[])exe.ExecuteSelect(lSelect));
			sLogger.Debug("retrieve ItFa");
			lTbl = exe.GetTable(typeof(Anx_ItFaQd));
			lSelect = GetFindByCustIdSelector(exe, typeof(Anx_ItFaQd), pCustId);
			lSelect.Conditions.Add(new Condition(lTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
			lInfo.SplitIt_Qd((Anx_ItFaQd[])exe.ExecuteSelect(lSelect));
			sLogger.Debug("retrieve ItFa-Qd");
			return lInfo;
		}
		#region IEnterpriseRemoteServer Members

		#region IT Modules

		/// <summary>
		/// Session-checked entry point; the save logic lives in the iExecutor overload of the same
		/// name, which is handed over as a delegate.
		/// </summary>
		public void ItFaSave(long pSessionKey, long pCustId, ItFaInfo pInfo)
		{
			SetupVoidExecutorSessCustInfo<ItFaInfo> lExe = new SetupVoidExecutorSessCustInfo<ItFaInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, new DlgCustInfo<ItFaInfo>(ItFaSave));
			sLogger.Debug("saving ItFa CustId : " + pCustId);
			lExe.Execute();
			sLogger.Debug("saving ItFa complete");
		}

		/// <summary>
		/// Replaces one year's data for the customer: it deletes that year's Anx_ItFa and
		/// Anx_ItFaQd rows, then inserts everything carried in pInfo. Other years stay untouched.
		/// FaBs, FaPl, FaOi and FaQd are added without a null check, so they must be non-null
		/// (List.AddRange throws ArgumentNullException on null). The three FaQd sub-lists may be
		/// null and are then skipped.
		/// </summary>
		public void ItFaSave(iExecutor exe, long pCustId, ItFaInfo pInfo)
		{
			iTable lTbl = exe.GetTable(typeof(Anx_ItFa));
			iDelete lDeletor = GetDeleteByCustIdDeletor(exe, typeof(Anx_ItFa), pCustId);
			lDeletor.Conditions.Add(new Condition(lTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, pInfo.Year_CN));
			exe.ExecuteInsUpdDel(lDeletor);
			lTbl = exe.GetTable(typeof(Anx_ItFaQd));
			lDeletor = GetDeleteByCustIdDeletor(exe, typeof(Anx_ItFaQd), pCustId);
			lDeletor.Conditions.Add(new Condition(lTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, pInfo.Year_CN));
			exe.ExecuteInsUpdDel(lDeletor);
			// Rows of several entity types are gathered into one object list so that a single
			// Insert call writes them all after both deletes have run.
			List<object> lInstanciables = new List<object>();
			lInstanciables.AddRange(pInfo.FaBs);
			lInstanciables.AddRange(pInfo.FaPl);
			lInstanciables.AddRange(pInfo.FaOi);
			lInstanciables.AddRange(pInfo.FaQd);
			if(pInfo.FaQdTrdg != null)
				lInstanciables.AddRange(pInfo.FaQdTrdg);
			if(pInfo.FaQdRm != null)
				lInstanciables.AddRange(pInfo.FaQdRm);
			if(pInfo.FaQdFg != null)
				lInstanciables.AddRange(pInfo.FaQdFg);
			exe.Insert(lInstanciables.ToArray());
		}

		/// <summary>
		/// Locking is delegated entirely to the session manager for the given session, customer and
		/// modules.
		/// </summary>
		public void LockModule(long pSessionKey, long pCustId, eModules[] pModules)
		{
			mSsnMgr.LockModule(pSessionKey, pCustId, pModules);
		}

		public void UnlockModules(long pSessionKey)
		{
			// Locks the session manager so the lookup and the unlock happen together with respect
			// to other code that locks the same object. An unknown session key, for which the
			// indexer yields null, is silently ignored.
			lock(mSsnMgr)
			{
				LoginInfo lSsn = mSsnMgr[pSessionKey];
				if(lSsn != null)
				{
					mSsnMgr.UnlockModule(pSessionKey);
				}
			}
		}

		#endregion IT Modules

		#region Common
		
		/// <summary>
		/// Does not use a Setup executor. It opens its own executor, inserts the Session row and
		/// commits. On any error it rolls back, logs, and throws RemoteServerException. The finally
		/// block disposes the executor whether or not the insert succeeded.
		/// </summary>
		public void SessionSave(long pSessionKey, Session pSession)
		{
			iExecutor exe = null;
			try
			{
				exe = Server.Instance.GetExecutor();
				try
				{
					exe.Insert(new object[]{pSession});
					exe.Commit();
				}
				catch(SqlException sqlEx)
				{
					exe.Rollback();
					sLogger.Error("database error", sqlEx);
					throw new RemoteServerException(sqlEx);
				}
				catch(Exception ex)
				{
					exe.Rollback();
					sLogger.Error("... Error - Unknown !!", ex);
					throw new RemoteServerException(ex);
				}
				finally
				{
					if(exe != null)
						exe.Dispose();
				}
			}
			catch(SqlException sqlEx)
			{
				// Reached when obtaining the executor itself fails with a SqlException, before the
				// inner try runs.
				sLogger.Error("error executing", sqlEx);
				throw new RemoteServerException(sqlEx);
			}
			catch(RemoteServerException)
			{
				// RemoteServerException from the inner handlers is rethrown as is, so the general
				// catch below does not wrap it a second time.
				throw;
			}
			catch(Exception ex)
			{
				sLogger.Error("unknown error", ex);
				throw new RemoteServerException(ex);
			}
		}

		public SessionInfo SessionRetrieve(long pSessionKey)
		{
			SetupInfoExecutorSess<SessionInfo> lExe = new SetupInfoExecutorSess<SessionInfo>(pSessionKey, mSsnMgr, "Retrieve", new InfoDlgVoid<SessionInfo>(SessionRetrieve));
			sLogger.Debug("retrieving Session Info");
			lExe.Execute();
			sLogger.Debug("Sessions retrieved");
			return lExe.Info;
		}

		/// <summary>
		/// Loads session rows, every staff and client-office row, and a snapshot of the live logins
		/// into one SessionInfo.
		/// </summary>
		private SessionInfo SessionRetrieve(iExecutor exe)
		{
			SessionInfo lInfo = new SessionInfo();
			iTable lTbl = exe.GetTable(typeof(Session));
			iSelect lSelect = exe.GetSelector(typeof(Session));
			// Excludes session rows whose Action substring, taken by FnSubstring with start 0 and
			// length 1, equals "0". NotIn turns the IN test into NOT IN.
			lSelect.Conditions.Add(new InCondition((iExpression)new FnSubstring((iTypeExpression)lTbl.TableColumns["Action"], 0, 1), new string[]{"0"}){NotIn = true});
			lInfo.Sessions = (Session[])exe.ExecuteSelect(lSelect);
			lInfo.Staffs = (Mst_Staff[])exe.ExecuteSelect(typeof(Mst_Staff));
			lInfo.Clients = (Mst_Cly_Off[])exe.ExecuteSelect(typeof(Mst_Cly_Off));
			// The session manager is cast to List<LoginInfo> and copied with ToArray under the
			// lock, so the returned array does not change when logins come and go later.
			lock(mSsnMgr)
			{
				lInfo.LoginInfos = ((List<LoginInfo>)mSsnMgr).ToArray();
			}
			return lInfo;
		}

		public void SessionDelete(long pSsnKey, SsnDelOptions pOptions)
		{
			SetupVoidExecutorSessInfo<SsnDelOptions> lVoid = new SetupVoidExecutorSessInfo<SsnDelOptions>(pSsnKey, mSsnMgr, "deleting sessions", pOptions, new DlgInfo<SsnDelOptions>(SessionDelete));
			lVoid.Execute();
		}

		/// <summary>
		/// Deletes Session rows whose Tyme lies within the inclusive From/To range. mFilterFiles
		/// restricts Cust_Id and mFilterUsers restricts Staff_Id, but only when the array is
		/// non-empty; an empty array means no restriction on that column. Both arrays must be
		/// non-null because their Length is read.
		/// </summary>
		private void SessionDelete(iExecutor exe, SsnDelOptions pOptions)
		{
			iTable lTbl = exe.GetTable(typeof(Session));
			iDelete lDelete = exe.GetDeletor(typeof(Session));
			AddCondition(lDelete.Conditions, lTbl, "Tyme", ConditionalOperator.GreaterThanEqualTo, pOptions.mFilterFromDate);
			AddCondition(lDelete.Conditions, lTbl, "Tyme", ConditionalOperator.LessThanEqualTo, pOptions.mFilterToDate);
			if(pOptions.mFilterFiles .Length > 0)
				AddInCondition(lTbl, lDelete.Conditions, pOptions.mFilterFiles, "Cust_Id", -1L);
			if(pOptions.mFilterUsers .Length > 0)
				AddInCondition(lTbl, lDelete.Conditions, pOptions.mFilterUsers, "Staff_Id", -1L);
			exe.ExecuteInsUpdDel(lDelete);
		}
		#endregion Common


		#region service tax

		public STaxMstInfo STaxMstRetrieve(long pSessionKey, long pCustId)
		{
			SetupInfoExecutorSessCust<STaxMstInfo> lExe =
				new SetupInfoExecutorSessCust<STaxMstInfo>(pSessionKey, mSsnMgr, "Retrieve", pCustId, new InfoDlgCust<STaxMstInfo>(STaxMstRetrieve));
			sLogger.Debug("retrieving SrvcTax Mst info for custId : " + pCustId);
			lExe.Execute();
			sLogger.Debug("SrvcTax Mst retrieved for custId: " + pCustId);
			return lExe.Info;
		}
		/// <summary>
		/// Returns every SrvcTax_Mst premise row of the customer in STxMstMn.
		/// </summary>
		private STaxMstInfo STaxMstRetrieve(iExecutor exe, long pCustId)
		{
			STaxMstInfo lInfo = new STaxMstInfo(); 
			sLogger.Debug("retrieve SrvcTax Mst : " + lInfo.STxMstMn.Length);
			lInfo.STxMstMn = (SrvcTax_Mst[])FindByCustId(exe, typeof(SrvcTax_Mst), pCustId);
			return lInfo;
		}

		public void STaxMstSave(long pSessionKey, long pCustId, STaxMstInfo pInfo)
		{
			SetupVoidExecutorSessCustInfo<STaxMstInfo> lExe = 
				new SetupVoidExecutorSessCustInfo<STaxMstInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, new DlgCustInfo<STaxMstInfo>(STxMstSave));
			sLogger.Debug("saving SrvcTax Mst custId : " + pCustId);
			lExe.Execute();
			sLogger.Debug("saving SrvcTax Mst complete");
		}

		/// <summary>
		/// Applies the client's edits to premises. It first deletes the rows listed in DelStxMstMn,
		/// then inserts or updates each submitted row. A row with Premise_Ctr 0 is new and gets a
		/// counter above the current maximum; any other row is updated in place. Rows lacking
		/// either Assee_Name or RegNo_Premise content are neither inserted nor updated.
		/// </summary>
		private void STxMstSave(iExecutor exe, long pCustId, STaxMstInfo pInfo)
		{
            sLogger.Debug("deleting count: " + pInfo.DelStxMstMn.Length);
			exe.Delete(pInfo.DelStxMstMn);
			sLogger.Debug("saving count: " + pInfo.STxMstMn.Length);
			SrvcTaxPremiseColl lSTaxPcm = new SrvcTaxPremiseColl();
			lSTaxPcm.AddRange(pInfo.STxMstMn);
			// The starting counter comes from the submitted list itself, via SrvcTaxPremiseColl.
			// For example, if MaxPremiseCtr returns 5 and two new rows arrive, they receive 6 and
			// 7 in list order.
			int lMaxPremiseCtr = lSTaxPcm.MaxPremiseCtr;
			sLogger.Debug("max premise ctr count: " + lMaxPremiseCtr);
			foreach(SrvcTax_Mst lSTax_Mst in pInfo.STxMstMn)
			{
				if(lSTax_Mst.Premise_Ctr == 0)
				{
					if(UtilsString.HasContent(lSTax_Mst.Assee_Name) && UtilsString.HasContent(lSTax_Mst.RegNo_Premise))
					{
						// Pre-increment makes the first new row take max+1, and the updated
						// maximum carries on to later new rows in the same call.
						lSTax_Mst.Premise_Ctr = ++lMaxPremiseCtr;
						sLogger.Debug("inserting: " + lSTax_Mst.Assee_Name + " as " + lSTax_Mst.Premise_Ctr);					
						exe.Insert(new object[] { lSTax_Mst });
					}
				}
				else
				{
					if(UtilsString.HasContent(lSTax_Mst.Assee_Name) && UtilsString.HasContent(lSTax_Mst.RegNo_Premise))
					{
					sLogger.Debug("updating: " + lSTax_Mst.Assee_Name + " as " + lSTax_Mst.Premise_Ctr);					
						exe.Update(new object[] { lSTax_Mst });
					}
				}
			}
		}
		public STaxChllnInfo STaxChllnRetrieve(long pSessionKey, long pCustId)
		{
			SetupInfoExecutorSessCust<STaxChllnInfo> lExe =
				new SetupInfoExecutorSessCust<STaxChllnInfo>(pSessionKey, mSsnMgr, "Retrieve", pCustId, new InfoDlgCust<STaxChllnInfo>(STaxChllnRetrieve));
			sLogger.Debug("retrieving Srvc.Tx.Chlln for custId : " + pCustId);
			lExe.Execute();
			sLogger.Debug("Srvc.Tx.Chlln retrieved for custId: " + pCustId);
			return lExe.Info;
		}
		/// <summary>
		/// Loads the customer's challan rows together with the master particular notes for module
		/// codes 8 and 1.
		/// </summary>
		private STaxChllnInfo STaxChllnRetrieve(iExecutor exe, long pCustId)
		{
			STaxChllnInfo lInfo = new STaxChllnInfo();
			lInfo.STxChln = (SrvcTax_Chlln[])FindByCustId(exe, typeof(SrvcTax_Chlln), pCustId);
			lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[]{8,1});
			sLogger.Debug("retrieve Srvc.Tax Chlln. : " + lInfo.STxChln.Length);
			return lInfo;
		}

		public void STaxChllnSave(long pSessionKey, long pCustId, STaxChllnInfo pInfo)
		{
			SetupVoidExecutorSessCustInfo<STaxChllnInfo> lExe =
				new SetupVoidExecutorSessCustInfo<STaxChllnInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, new DlgCustInfo<STaxChllnInfo>(STaxChllnSave));
			sLogger.Debug("saving Srvc.Tax Chlln for custId : " + pCustId);
			lExe.Execute();
			sLogger.Debug("saving Srvc.Tax Chlln complete");
		}

		/// <summary>
		/// Replaces all SrvcTax_Chlln rows of the customer with the submitted STxChln list. An
		/// empty list simply leaves the customer with no challans.
		/// </summary>
		public void STaxChllnSave(iExecutor exe, long pCustId, STaxChllnInfo pInfo)
		{
			DeleteByCustId(exe, typeof(SrvcTax_Chlln), pCustId);
			List<object> lInstanciables = new List<object>();
			lInstanciables.AddRange(pInfo.STxChln);
			exe.Insert(lInstanciables.ToArray());
		}
		public SrvcTaxRetInfo SrvcTaxRetRetrieve(long pSessionKey, long pCustId)
		{
			SetupInfoExecutorSessCust<SrvcTaxRetInfo> lExe =
				new SetupInfoExecutorSessCust<SrvcTaxRetInfo>(pSessionKey, mSsnMgr, "Retrieve", pCustId, new InfoDlgCust<SrvcTaxRetInfo>(SrvcTaxRetRetrieve));
			sLogger.Debug("retrieving SrvcTaxRet info for custId: " + pCustId);
			lExe.Execute();
			sLogger.Debug("SrvcTaxRet retrieved for custId: " + pCustId);
			return lExe.Info;
		}
		/// <summary>
		/// Reads premises and then the customer's month and other rows. SetPremisesData receives
		/// both arrays to attach them to the loaded premises, and SrvcTaxRetSave later reads them
		/// back from the same premises.
		/// </summary>
		private SrvcTaxRetInfo SrvcTaxRetRetrieve(iExecutor exe, long pCustId)
		{
			SrvcTaxRetInfo lInfo = new SrvcTaxRetInfo();
			//load premises
			lInfo.Premises = (SrvcTax_Mst[])FindByCustId(exe, typeof(SrvcTax_Mst), pCustId);

			// load month premise and other information 
			lInfo.SetPremisesData((SrvcTax_Ret_Mn[])FindByCustId(exe, typeof(SrvcTax_Ret_Mn), pCustId), 
									(SrvcTax_Ret_Othr[])FindByCustId(exe, typeof(SrvcTax_Ret_Othr), pCustId));
			return lInfo;
		}

		public void SrvcTaxRetSave(long pSessionKey, long pCustId, SrvcTaxRetInfo pInfo)
		{
			SetupVoidExecutorSessCustInfo<SrvcTaxRetInfo> lExe =
				new SetupVoidExecutorSessCustInfo<SrvcTaxRetInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, new DlgCustInfo<SrvcTaxRetInfo>(SrvcTaxRetSave));
			sLogger.Debug("saving SrvcTaxRet custId" + pCustId);
			lExe.Execute();
			sLogger.Debug("saving SrvcTaxRet complete");
		}

		/// <summary>
		/// Deletes the customer's SrvcTax_Ret_Mn rows, then flattens the premise tree into one list
		/// for a single Insert. Premise rows themselves are not inserted here; only their return
		/// data is.
		/// </summary>
		private void SrvcTaxRetSave(iExecutor exe, long pCustId, SrvcTaxRetInfo pInfo)
		{
			DeleteByCustId(exe, typeof(SrvcTax_Ret_Mn), pCustId);
			List<object> lInstanciables = new List<object>();

			foreach(SrvcTax_Mst lSTax_Mst in pInfo.Premises)
			{
				// A premise without BlankCategory contributes no category or section rows, though
				// its monthly rows are still collected below. When BlankCategory is set, all seven
				// Othr_ lists must be non-null for AddRange.
				if(lSTax_Mst.BlankCategory != null)
				{
					lInstanciables.Add(lSTax_Mst.BlankCategory);
					lInstanciables.AddRange(lSTax_Mst.Othr_4A1);
					lInstanciables.AddRange(lSTax_Mst.Othr_4A2);
					lInstanciables.AddRange(lSTax_Mst.Othr_4B);
					lInstanciables.AddRange(lSTax_Mst.Othr_5B1);
					lInstanciables.AddRange(lSTax_Mst.Othr_5B2);
					lInstanciables.AddRange(lSTax_Mst.Othr_6A);
					lInstanciables.AddRange(lSTax_Mst.Othr_6B);
				}
				// STxRetMn is enumerated for every premise, so it must be non-null even when a
				// premise has no monthly data. Each month row is followed by its own 3F1, 3F2 and
				// 3Othr rows.
				foreach(SrvcTax_Ret_Mn lRet_Mn in lSTax_Mst.STxRetMn)
				{
					lInstanciables.Add(lRet_Mn);
					lInstanciables.AddRange(lRet_Mn.Othr_3F1);
					lInstanciables.AddRange(lRet_Mn.Othr_3F2);
					lInstanciables.AddRange(lRet_Mn.Othr_3Othr);
				}
			}
			exe.Insert(lInstanciables.ToArray());
		}
		#endregion service tax
		#region TDS
		#region Mst 

		public Tds_MstDdctrInfo TdsMstDdctrRetrieve(long pSessionKey, long pCustId)
		{
			SetupInfoExecutorSessCust<Tds_MstDdctrInfo> lExe =
				new SetupInfoExecutorSessCust<Tds_MstDdctrInfo>(pSessionKey, mSsnMgr, "Retrieve", pCustId, new InfoDlgCust<Tds_MstDdctrInfo>(TdsMstDdctrRetrieve));
			sLogger.Debug("retrieving Tds Deductor Mst info for custId : " + pCustId);
			lExe.Execute();
			sLogger.Debug("Deductor Mst retrieved for custId: " + pCustId);
			return lExe.Info;
		}
		/// <summary>
		/// SetDedctr receives every deductor row stored for the customer and decides what the info
		/// object keeps.
		/// </summary>
		private Tds_MstDdctrInfo TdsMstDdctrRetrieve(iExecutor exe, long pCustId)
		{
			Tds_MstDdctrInfo lInfo = new Tds_MstDdctrInfo();
			lInfo.SetDedctr((Tds_MstDdctr[])FindByCustId(exe, typeof(Tds_MstDdctr), pCustId));
			return lInfo;
		}

		public void TdsMstDdctrSave(long pSessionKey, long pCustId, Tds_MstDdctrInfo pInfo)
		{
			SetupVoidExecutorSessCustInfo<Tds_MstDdctrInfo> lExe =
				new SetupVoidExecutorSessCustInfo<Tds_MstDdctrInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, new DlgCustInfo<Tds_MstDdctrInfo>(TdsMstDdctrSave));
			sLogger.Debug("saving Deductor Mst custId : " + pCustId);
			lExe.Execute();
			sLogger.Debug("saving Deductor Mst complete");
		}

		/// <summary>
		/// Replaces all deductor rows of the customer with exactly one row, MstDedctr.
		/// </summary>
		private void TdsMstDdctrSave(iExecutor exe, long pCustId, Tds_MstDdctrInfo pInfo)
		{
			DeleteByCustId(exe, typeof(Tds_MstDdctr), pCustId);
			List<object> lInstanciables = new List<object>();
			lInstanciables.Add(pInfo.MstDedctr);
			exe.Insert(lInstanciables.ToArray());
		}
		#endregion

		public Tds_MstParty[] TdsMstPartyRetrieve(long pSessionKey, long pCustId)
		{
			SetupInfoExecutorSessCust<Tds_MstParty[]> lExe =
				new SetupInfoExecutorSessCust<Tds_MstParty[]>(pSessionKey, mSsnMgr, "Retrieve Clients", pCustId, new InfoDlgCust<Tds_MstParty[]>(TdsMstPartyRetrieve));
			sLogger.Debug("retrieving Partys");
			lExe.Execute();
			sLogger.Debug("retrieved Partys");
			return lExe.Info;
		}

		/// <summary>
		/// Returns every party row of the customer, used for listing all parties.
		/// </summary>
		private Tds_MstParty[] TdsMstPartyRetrieve(iExecutor exe, long pCustId)
		{
			return (Tds_MstParty[])FindByCustId(exe, typeof(Tds_MstParty), pCustId);
		}

		public Tds_MstParty TdsMstPartyRetrieve(long pSessionKey, long pCustId, string pPtyCd)
		{
			SetupInfoExecutorSessCustStr<Tds_MstParty> lExe =
				new SetupInfoExecutorSessCustStr<Tds_MstParty>(pSessionKey, mSsnMgr, "Retrieve Party", pCustId, pPtyCd, new InfoDlgCustStr<Tds_MstParty>(TdsMstPartyRetrieve));
			sLogger.Debug("retrieving Party for PtyCd: " + pPtyCd);
			lExe.Execute();
			sLogger.Debug("retrieved Party for PtyCd: " + pPtyCd);
			return lExe.Info;
		}

		/// <summary>
		/// Looks up one party by customer and Party_Cd.
		/// </summary>
		private Tds_MstParty TdsMstPartyRetrieve(iExecutor exe, long pCustId, string pPtyCd)
		{
			iSelect lSelect = GetFindByCustIdSelector(exe, typeof(Tds_MstParty), pCustId);
			iTable lTbl = exe.GetTable(typeof(Tds_MstParty));
			lSelect.Conditions.Add(new Condition(lTbl.TableColumns["Party_Cd"], ConditionalOperator.Equal, new Literal(pPtyCd)));
			Tds_MstParty[] lPartys = (Tds_MstParty[])exe.ExecuteSelect(lSelect);
			sLogger.Debug("retrieved Parties : " + lPartys.Length);
			// Returns null when no row matches; if several rows match, only the first returned by
			// the query is used.
			return lPartys.Length > 0 ? lPartys[0] : null;
		}

		public void PartySave(long pSessionKey, Tds_MstParty pPty)
		{
			SetupVoidExecutorSessInfo<Tds_MstParty> lVoid = new SetupVoidExecutorSessInfo<Tds_MstParty>(pSessionKey, mSsnMgr, "Save Party", pPty, new DlgInfo<Tds_MstParty>(PartySave));
			lVoid.Execute();
		}

		/// <summary>
		/// Inserts the party as a new row with no prior delete, unlike the replace-style saves
		/// above.
		/// </summary>
		private void PartySave(iExecutor exe, Tds_MstParty pPty)
		{
			List<object> lInstanciables = new List<object>();
			lInstanciables.Add(pPty);
			exe.Insert(lInstanciables.ToArray());
		}

		public void PartyUpdate(long pSessionKey, Tds_MstParty pPty)
		{
			SetupVoidExecutorSessInfo<Tds_MstParty> lVoid = new SetupVoidExecutorSessInfo<Tds_MstParty>(pSessionKey, mSsnMgr, "Update Client", pPty, new DlgInfo<Tds_MstParty>(PartyUpdate));
			lVoid.Execute();
		}

		/// <summary>
		/// Updates the existing row that matches the given party object.
		/// </summary>
		private void PartyUpdate(iExecutor exe, Tds_MstParty pPty)
		{
			exe.Update(new object[]{pPty});
		}

		public void PartyDelete(long pSessionKey, Tds_MstParty pClyOff)
		{
			SetupVoidExecutorSessInfo<Tds_MstParty> lVoid = new SetupVoidExecutorSessInfo<Tds_MstParty>(pSessionKey, mSsnMgr, "Delete Client", pClyOff, new DlgInfo<Tds_MstParty>(PartyDelete));
			lVoid.Execute();
		}

		/// <summary>
		/// Deletes the row that matches the given party object.
		/// </summary>
		private void PartyDelete(iExecutor exe, Tds_MstParty pClyOff)
		{
			exe.Delete(new object[]{pClyOff});
		}
		#endregion TDS
		#endregion IEnterpriseRemoteServer Members

	}
}
