/*
 * These RemoteServer members load and save a customer's annexure data for capital-gains deemed
 * income, IFOS, Chapter VI-A, agricultural/AOP income, unabsorbed loss, exempt income, section 11
 * income and asset tax. Each public method builds a setup executor object from the session key,
 * the session manager, a label, the customer id and the matching private worker, then calls
 * Execute; retrieve methods return the object's Info afterwards. The private workers get an
 * iExecutor and do the table work. Saves delete the customer's existing rows and insert the rows
 * held by the info object. IfosSave also pushes TDS totals per parameter group and writes accrued
 * NSC interest into the VI-A table.
 */
using System;
using System.Collections.Generic;

using abstraction.tattva.sql;
using sellaVex.Library;
using cs_Fa.Library0708;
using cyraVel.Library0708;
using cyraVel.Common0708;

using log4net;

namespace cyraVel.EnterpriseService0708
{
	partial class RemoteServer : MarshalByRefObject
		, iEnterpriseRemoteServer
		, iEnterpriseRemoteBillingServer
		, iEnterpriseRemoteFaServer
		, iBasicEnterpriseRemoteServer
	{
		/////////////////////////////////////////////
		//				Capital Gains
		/////////////////////////////////////////////
		public CgDiInfo CgDiRetrieve(long pSessionKey, long pCustId)
        {
            // The worker is passed as a delegate, so the table reads run only inside lObj.Execute,
            // and lObj.Info holds the result only after Execute returns.
            var lObj = new SetupInfoExecutorSessCust<CgDiInfo>(
				pSessionKey, mSsnMgr, "Retrieve Dmd.Incm.", pCustId, CgDiRetrieve
			);
			sLogger.Debug("retrieving Deemed Income info for custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("Deemed Income retrieved for custId: " + pCustId);
			return lObj.Info;
		}
		/// <summary>
		/// Builds the deemed-income info from the customer's Anx_CG_Deem rows, then adds the
		/// customer's notes for the CgDI module and the master annexure and particulars notes.
		/// </summary>
		private CgDiInfo CgDiRetrieve(iExecutor exe, long pCustId)
        {
            var lDi = new CgDiInfo();
			sLogger.Debug("retrieve Deemded Income : " + lDi.DiMn.Length);
			// FindByCustId returns untyped rows for the given type, so the result is cast to the
			// concrete array before SetDi takes it.
			lDi.SetDi((Anx_CG_Deem[])FindByCustId(exe, typeof(Anx_CG_Deem), pCustId));

			lDi.AnxNotes = GetAnxNotes(
				exe, pCustId, eModules.CgDI.ToString()
			);
			// Each module in this file passes its own numeric arguments to the master-note lookups
			// (5 and 1 here, 6 and 1 for IFOS, 7 and 1 for VI-A); they are kept as written.
			lDi.MasterAnxNotes = FindMstAnxNotesByModule(exe, 5, 1);
			lDi.MasterParticNotes = FindMstParticNotesByModule(exe, 5, 1);
			return lDi;
        }
		public void CgDiSave(long pSessionKey, long pCustId, CgDiInfo pInfo)
        {
            // The save wrapper carries pInfo with it, and the private CgDiSave overload receives
            // it when Execute runs.
            var lObj = new SetupVoidExecutorSessCustInfo<CgDiInfo>(
				pSessionKey, mSsnMgr, "Save Dmd.Incm", pCustId, pInfo, CgDiSave
			);
			sLogger.Debug("saving Deemed Income CustId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("saving Deemed Income complete");
        }
		private void CgDiSave(iExecutor exe, long pCustId, CgDiInfo pInfo)
        {
            // Every Anx_CG_Deem row of the customer is removed first, so the insert below replaces
            // the set instead of adding duplicates; a row left out of pInfo.DiMn is gone after the
            // save.
            DeleteByCustId(exe, typeof(Anx_CG_Deem), pCustId);
			// The incoming notes object is deleted before it is added to the insert list below, so
			// a saved note replaces its stored copy.
			exe.Delete(new object[] { pInfo.AnxNotes });

            var lData = new List<object>();
			lData.AddRange(pInfo.DiMn);
			// Notes go through AddAnxNoteIfContent rather than straight into the list, so the
			// helper decides whether they are inserted.
			AddAnxNoteIfContent(lData, pInfo.AnxNotes);
			exe.Insert(lData.ToArray());
        }
		#region 051 and 061 (
		/////////////////////////////////////////////
		//				IFOS
		/////////////////////////////////////////////
		public IfosInfo IfosRetrieve(long pSessionKey, long pCustId)
        {
            var lObj = new SetupInfoExecutorSessCust<IfosInfo>(
				pSessionKey, mSsnMgr, "Retrieve Ifos", pCustId, IfosRetrieve
			);
			sLogger.Debug("retrieving Ifos info for custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("ifos retrieved for custId: " + pCustId);
			return lObj.Info;
		}
		private IfosInfo IfosRetrieve(iExecutor exe, long pCustId)
        {
            var lInfo = new IfosInfo();
			sLogger.Debug("retrieve Ifos : " + lInfo.IfosMn.Length);
			// SplitIfosModules gets every Anx_Ifos_Mn row of the customer and sorts it into the
			// info object.
			lInfo.SplitIfosModules((Anx_Ifos_Mn[])FindByCustId(exe, typeof(Anx_Ifos_Mn), pCustId));
			lInfo.AnxNotes = GetAnxNotes(
				exe, pCustId, eModules.IFOS.ToString()
			);
			lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, 6, 1);
			lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, 6, 1);
			return lInfo;
        }
		public void IfosSave(long pSessionKey, long pCustId, IfosInfo pInfo)
        {
            var lObj = new SetupVoidExecutorSessCustInfo<IfosInfo>(
				pSessionKey, mSsnMgr, "Save Ifos", pCustId, pInfo, IfosSave
			);
			sLogger.Debug("saving Ifos custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("saving ifos completed");
        }
		private void IfosSave(iExecutor exe, long pCustId, IfosInfo pInfo)
        {
            // The replace step covers Anx_Ifos_Mn rows only. IfosMn and IfosDed are both inserted
            // in one call, together with the notes.
            DeleteByCustId(exe, typeof(Anx_Ifos_Mn), pCustId);
			exe.Delete(new object[] { pInfo.AnxNotes });

            var lData = new List<object>();
			lData.AddRange(pInfo.IfosMn);
			lData.AddRange(pInfo.IfosDed);
			AddAnxNoteIfContent(lData, pInfo.AnxNotes);
			exe.Insert(lData.ToArray());

			// The saved IfosMn rows are grouped by P_Fix_Cd so each master parameter below can
			// take its group's totals.
			var lIfosModules = new IfosCollection(pInfo.IfosMn);
			// The second index evaluates to 5 ("051" has length 3, plus 2). Each parameter that
			// comes back drives one TDS update.
			foreach (Parameter lP in MasterParams.Instance["051", "051".Length + 2]) {
				// The parameter with code 051Lic is skipped, so no TDS is processed for that
				// group.
				if (lP.P_Fix_Cd == "051Lic") {
					continue;
				}
				IfosCollection lG = lIfosModules[lP.P_Fix_Cd];
				// TotalTds of the group for this code is handed to ProcessTds together with the
				// code and the UpdateInTds flag from the client.
				ProcessTds(exe, pCustId, lG.TotalTds, lP.P_Fix_Cd, pInfo.UpdateInTds);
			}
			{
				// The 051NscAcc group is handled apart from the loop: its accrued NSC interest is
				// carried to the VI-A table under code 061_80cANSC.
				IfosCollection lG = lIfosModules["051NscAcc"];
				ProcessNscAccrd(exe, pCustId,
					lG.TotNscIntAccrd, "061_80cANSC");
				sLogger.Debug("  --> nsc int from OS to duc6A : " + lG.TotNscIntAccrd);
			}
		}
		/// <summary>
		/// Inserts one VI-A row for accrued NSC interest, and only when the amount is nonzero and
		/// the customer has no row whose P_Fix_Cd matches the code. Example: interest 1500 with no
		/// match inserts D_Ctr 1, section 80C, D_Amt1 1500. With a matching row already present,
		/// nothing is written and that row keeps its old amount.
		/// </summary>
		private static void ProcessNscAccrd(iExecutor exe, long pCustId, double pNscInt, string pPrmRet)
        {
            if (pNscInt != 0) {
                Anx_D6a_Mn[] lMns = NscRetrievalByPfixcd
                (
                    exe, pCustId, pPrmRet, ConditionalOperator.Like
                );
				// An existing row is never updated here; a changed interest amount only reaches
				// the table once that row is gone, for example after a D6aSave whose info left it
				// out.
				if (lMns.Length == 0) {
                    var lObj = new Anx_D6a_Mn();
					lObj.Cust_Id = pCustId;
                    lObj.P_Fix_Cd = pPrmRet;
					lObj.D_Ctr = 1;
					lObj.P_Sections = "80C";
					lObj.D_Amt1 = pNscInt;
					exe.Insert<object>(new object[] { lObj });
                }
            }
        }
		public D6aInfo D6aRetrieve(long pSessionKey, long pCustId)
        {
            var lObj = new SetupInfoExecutorSessCust<D6aInfo>(
				pSessionKey, mSsnMgr, "Retrieve Duc 6A", pCustId, D6aRetrieve
			);
			sLogger.Debug("retrieving VI-A info for custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("VI-A retrieved for custId: " + pCustId);
			return lObj.Info;
		}
		private D6aInfo D6aRetrieve(iExecutor exe, long pCustId)
        {
            var lInfo = new D6aInfo();
			// SplitD6aModules sorts all of the customer's Anx_D6a_Mn rows into the info's groups,
			// including any NSC row inserted by IfosSave.
			lInfo.SplitD6aModules((Anx_D6a_Mn[])FindByCustId(exe, typeof(Anx_D6a_Mn), pCustId));
			sLogger.Debug("retrieved VI-A : " + lInfo.D6aMn.Length);
			lInfo.AnxNotes = GetAnxNotes(
				exe, pCustId, eModules.D6A.ToString()
			);
			lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, 7, 1);
			lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, 7, 1);
			return lInfo;
        }
		/// <summary>
		/// Selects the customer's Anx_D6a_Mn rows, narrowed by an extra P_Fix_Cd condition that
		/// uses the operator the caller supplies.
		/// </summary>
		private static Anx_D6a_Mn[] NscRetrievalByPfixcd
        (
            iExecutor exe, long pCustId, string prm, ConditionalOperator lcondition
        )
        {
            iTable table = exe.GetTable(typeof(Anx_D6a_Mn));
            iSelect select = GetFindByCustIdSelector(exe, typeof(Anx_D6a_Mn), pCustId);
            select.Conditions.Add(new Condition(
                table.TableColumns["P_Fix_Cd"], lcondition, prm
            ));
            var lRet = (Anx_D6a_Mn[])exe.ExecuteSelect(select);

            return lRet;
        }
		public void D6aSave(long pSessionKey, long pCustId, D6aInfo pInfo)
        {
            var lObj = new SetupVoidExecutorSessCustInfo<D6aInfo>(
				pSessionKey, mSsnMgr, "Save Duc 6A", pCustId, pInfo, D6aSave
			);
			sLogger.Debug("saving VI-A custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("saving VI-A complete");
        }
		private void D6aSave(iExecutor exe, long pCustId, D6aInfo pInfo)
        {
            // All of the customer's VI-A rows are deleted, then the four groups are re-inserted; a
            // row in none of D6aMn, D80cMn, Rlf89 or Rlf90, such as an NSC row from IfosSave, does
            // not survive the save.
            DeleteByCustId(exe, typeof(Anx_D6a_Mn), pCustId);
			exe.Delete(new object[] { pInfo.AnxNotes });

            var lData = new List<object>();
			lData.AddRange(pInfo.D6aMn);
			lData.AddRange(pInfo.D80cMn);
			lData.AddRange(pInfo.Rlf89);
			lData.AddRange(pInfo.Rlf90);
			AddAnxNoteIfContent(lData, pInfo.AnxNotes);
			exe.Insert(lData.ToArray());
        }
		#endregion (051 and 061)
		#region 141
		/////////////////////////////////////////////
		//				AGRI / AOP
		/////////////////////////////////////////////
		public AgrAopInfo AgrAopRetrieve(long pSessionKey, long pCustId)
        {
            var lObj = new SetupInfoExecutorSessCust<AgrAopInfo>(
				pSessionKey, mSsnMgr, "Retrieve Agri/Aop", pCustId, AgrAopRetrieve
			);
			sLogger.Debug("retrieving Agri info for custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("Agri retrieved for custId: " + pCustId);
			return lObj.Info;
		}
		private AgrAopInfo AgrAopRetrieve(iExecutor exe, long pCustId)
        {
            var lInfo = new AgrAopInfo();
			// Only Anx_Misc_Prm rows tagged with the AgrI module are read, because that table also
			// holds other modules' rows for the same customer.
			lInfo.SplitAgrAopIncm((Anx_Misc_Prm[])FindByCustIdModule
			(
                exe, typeof(Anx_Misc_Prm), pCustId, eModules.AgrI.ToString()
            ));
			return lInfo;
        }
		public void AgrAopSave(long pSessionKey, long pCustId, AgrAopInfo pInfo)
        {
            var lObj = new SetupVoidExecutorSessCustInfo<AgrAopInfo>(
				pSessionKey, mSsnMgr, "Save Agri/Aop", pCustId, pInfo, AgrAopSave
			);
			sLogger.Debug("saving Agri custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("saving Agri complete");
        }
		private void AgrAopSave(iExecutor exe, long pCustId, AgrAopInfo pInfo)
        {
            // Only rows of the AgrI module are removed, because Anx_Misc_Prm also holds
            // exempt-income (ICX and XCT) rows for the same customer.
            DeleteByCustIdModule(
				exe, typeof(Anx_Misc_Prm), pCustId, eModules.AgrI.ToString()
			);
            // A row is saved only when it exists and its M_Amt1 is nonzero. Example: AgrIncm with
            // M_Amt1 0 is dropped after its old row was deleted, so a later retrieve finds no
            // agricultural row.
            var lList = new List<object>();
			if (pInfo.AgrIncm != null && pInfo.AgrIncm.M_Amt1 != 0) {
				lList.Add(pInfo.AgrIncm);
			}
			if (pInfo.AopIncm != null && pInfo.AopIncm.M_Amt1 != 0) {
				lList.Add(pInfo.AopIncm);
			}
			if (pInfo.Chp7Incm != null && pInfo.Chp7Incm.M_Amt1 != 0) {
				lList.Add(pInfo.Chp7Incm);
			}
			exe.Insert(lList.ToArray());
        }
		/////////////////////////////////////////////
		//				Una Loss
		/////////////////////////////////////////////
		public UalInfo UnaLossRetrieve(long pSessionKey, long pCustId)
        {
            var lObj = new SetupInfoExecutorSessCust<UalInfo>(
				pSessionKey, mSsnMgr, "Retrieve UnAbs.Loss", pCustId, UnaLossRetrieve
			);
			sLogger.Debug("retrieving Una Loss for custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("Una Loss retrieved for custId: " + pCustId);
			return lObj.Info;
		}
		private UalInfo UnaLossRetrieve(iExecutor exe, long pCustId)
        {
            var lInfo = new UalInfo();
			sLogger.Debug("retrieve Ua Loss : " + lInfo.UalMn.Length);
			// This module has no notes: only the Anx_UAL_Mn rows are loaded.
			lInfo.UalMn = (Anx_UAL_Mn[])FindByCustId(exe, typeof(Anx_UAL_Mn), pCustId);
			return lInfo;
        }
		public void UnaLossSave(long pSessionKey, long pCustId, UalInfo pInfo)
        {
            var lObj = new SetupVoidExecutorSessCustInfo<UalInfo>(
				pSessionKey, mSsnMgr, "Save UnAbs.Loss", pCustId, pInfo, UnaLossSave
			);
			sLogger.Debug("saving Una Loss custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("saving Una Loss complete");
        }
		/// <summary>
		/// Replaces the customer's unabsorbed-loss rows with pInfo.UalMn and touches no notes.
		/// </summary>
		public void UnaLossSave(iExecutor exe, long pCustId, UalInfo pInfo)
        {
            DeleteByCustId(exe, typeof(Anx_UAL_Mn), pCustId);

            var lData = new List<object>();
			lData.AddRange(pInfo.UalMn);
			exe.Insert(lData.ToArray());
        }
		#endregion
		/////////////////////////////////////////////
		//				Exempted/Other Income
		/////////////////////////////////////////////
		public XmptIncmInfo XmptIncmRetrieve(long pSessionKey, long pCustId)
        {
            var lObj = new SetupInfoExecutorSessCust<XmptIncmInfo>(
				pSessionKey, mSsnMgr, "Retrieve Xmpt.Incm.", pCustId, XmptIncmRetrieve
			);
			sLogger.Debug("retrieving Xmpt Income info for custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("Xmpt Income retrieved for custId: " + pCustId);
			return lObj.Info;
		}
		private XmptIncmInfo XmptIncmRetrieve(iExecutor exe, long pCustId)
        {
            var lInfo = new XmptIncmInfo();
			sLogger.Debug("retrieve Xmpt Income : " + lInfo.XmptIMn.Length);
			// Only ICX-tagged Anx_Misc_Prm rows are read; notes are taken for the same module
			// code.
			lInfo.AddXmptIncms((Anx_Misc_Prm[])FindByCustIdModule(exe, typeof(Anx_Misc_Prm), pCustId, eModules.ICX.ToString()));
			lInfo.AnxNotes = GetAnxNotes(
				exe, pCustId, eModules.ICX.ToString()
			);
			// Unlike the modules above, the master-note lookups here take a single argument.
			lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, 1);
			lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, 1);
			return lInfo;
        }
		public void XmptIncmSave(long pSessionKey, long pCustId, XmptIncmInfo pInfo)
        {
            var lObj = new SetupVoidExecutorSessCustInfo<XmptIncmInfo>(
				pSessionKey, mSsnMgr, "Save Xmpt.Incm", pCustId, pInfo, XmptIncmSave
			);
			sLogger.Debug("saving Xmpt Income custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("saving Xmpt Income complete");
        }
		private void XmptIncmSave(iExecutor exe, long pCustId, XmptIncmInfo pInfo)
        {
            // Filtering by the ICX module keeps agricultural and section-11 rows in the
            // shared table intact.
            DeleteByCustIdModule(exe, typeof(Anx_Misc_Prm), pCustId, eModules.ICX.ToString());
			exe.Delete(new object[] { pInfo.AnxNotes });

            var lData = new List<object>();
			lData.AddRange(pInfo.XmptIMn);
			AddAnxNoteIfContent(lData, pInfo.AnxNotes);
			exe.Insert(lData.ToArray());
		}
		/////////////////////////////////////////////
		//				Exempted/Other Income
		/////////////////////////////////////////////
		public Xmpt11Info Xmpt11Retrieve(long pSessionKey, long pCustId)
        {
            var lObj = new SetupInfoExecutorSessCust<Xmpt11Info>(
				pSessionKey, mSsnMgr, "Retrieve Xmpt u/s 11", pCustId, Xmpt11Retrieve
			);
			sLogger.Debug("retrieving Xmpt-11 Income info for custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("Xmpt-11 Income retrieved for custId: " + pCustId);
			return lObj.Info;
		}
		private Xmpt11Info Xmpt11Retrieve(iExecutor exe, long pCustId)
        {
            var lInfo = new Xmpt11Info();
			sLogger.Debug("retrieve Xmpt-11 Income : " + lInfo.XmptMn.Length);
			// Reads the XCT-tagged Anx_Misc_Prm rows, so section 11 data stays apart from the ICX
			// rows held in the same table.
			lInfo.AddXmptIncms((Anx_Misc_Prm[])FindByCustIdModule(exe, typeof(Anx_Misc_Prm), pCustId, eModules.XCT.ToString()));
			lInfo.AnxNotes = GetAnxNotes(
				exe, pCustId, eModules.XCT.ToString()
			);
			lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, 1);
			lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, 1);
			return lInfo;
		}
		public void Xmpt11Save(long pSessionKey, long pCustId, Xmpt11Info pInfo)
        {
            var lObj = new SetupVoidExecutorSessCustInfo<Xmpt11Info>(
				pSessionKey, mSsnMgr, "Save Xmpt u/s 11", pCustId, pInfo, Xmpt11Save
			);
			sLogger.Debug("saving Xmpt-11 Income custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("saving Xmpt-11 Income complete");
		}
		private void Xmpt11Save(iExecutor exe, long pCustId, Xmpt11Info pInfo)
        {
            // Only XCT rows are replaced. DmdIncm is optional and is added only when present.
            DeleteByCustIdModule(exe, typeof(Anx_Misc_Prm), pCustId, eModules.XCT.ToString());
			exe.Delete(new object[] { pInfo.AnxNotes });

            var lData = new List<object>();
			lData.AddRange(pInfo.XmptMn);
			// DmdIncm goes into the same insert batch as XmptMn, so its rows are cleared by the
			// XCT delete above when the module is saved again.
			if (pInfo.DmdIncm != null) {
				lData.AddRange(pInfo.DmdIncm);
			}
			AddAnxNoteIfContent(lData, pInfo.AnxNotes);
			exe.Insert(lData.ToArray());
        }
		/////////////////////////////////////////////
		//				FCs/Act
		/////////////////////////////////////////////
		public AstPdInfo AstPdRetrieve(long pSessionKey, long pCustId)
        {
            var lObj = new SetupInfoExecutorSessCust<AstPdInfo>(
				pSessionKey, 
				mSsnMgr, "Retrieve", 
				pCustId, 
				AstPdRetrieve
			);
			sLogger.Debug("retrieving ast info for custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("ast retrieved for custId: " + pCustId);
			return lObj.Info;
		}
		private AstPdInfo AstPdRetrieve(iExecutor exe, long pCustId)
        {
            var lInfo = new AstPdInfo();

			// Rows are selected by customer and also by a Module column equal to 1, so asset rows
			// with any other Module value are not loaded.
			var lData = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
			var lSel = GetFindByCustIdSelector(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
			lSel.Conditions.Add(new Condition(
			    lData.TableColumns["Module"],
			    ConditionalOperator.Equal,
			    1
			));
			lInfo.SplitAstModules((Anx_Tax_Pd_Ast[])exe.ExecuteSelect(lSel));
			lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, 8, 1);
			return lInfo;
        }
		/// <summary>
		/// Selects the customer's Anx_Tax_Pd_Ast rows, narrowed by P_Fix_Cd with the caller's
		/// operator; it is the asset-table counterpart of NscRetrievalByPfixcd.
		/// </summary>
		private static Anx_Tax_Pd_Ast[] TdsRetrievalByPfixcd
        (
            iExecutor exe, long pCustId, string pFixCd, 
            ConditionalOperator lcondition
        )
        {
            iTable table = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
            iSelect select = GetFindByCustIdSelector(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
            select.Conditions.Add(new Condition(
                table.TableColumns["P_Fix_Cd"], lcondition, pFixCd
            ));
            var lRet = (Anx_Tax_Pd_Ast[])exe.ExecuteSelect(select);
            return lRet;
        }
		public void AstPdSave(long pSessionKey, long pCustId, AstPdInfo pInfo)
        {
            // As in the other saves, the private AstPdSave overload is passed in and runs when
            // Execute is called.
            var lObj = new SetupVoidExecutorSessCustInfo<AstPdInfo>(
				pSessionKey, 
				mSsnMgr, "Save Ast Tax", 
				pCustId, pInfo, 
				AstPdSave
			);
			sLogger.Debug("saving ast custId : " + pCustId);
			lObj.Execute();
			sLogger.Debug("saving ast complete");
        }
	}
}
