/*
 * Serves remote calls that read and replace a customer's income-head annex data (salary, two
 * house-property variants, business, partner/beneficiary and Spf), plus two master note tables.
 * Each public method takes a session key and builds one of the SetupInfo or SetupVoid helper
 * objects from that key, mSsnMgr, a label and a same-named executor overload. It then calls
 * Execute and, for reads, returns the helper's Info. The executor overloads do the database work
 * through iExecutor. Reads gather a module's rows by customer into an info object, while saves
 * delete the customer's stored rows and insert the full submitted set again. The salary,
 * other-house-property and business saves then pass their TDS amount to ProcessTds under a fixed
 * prefix code.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Runtime.Remoting;
using abstraction.tattva.sql;
using cyraVel.Common0708;
using cyraVel.Library0708;
using cs_Fa.Library0708;
using sellaVex.Library;

namespace cyraVel.EnterpriseService0708 {
    internal partial class RemoteServer : MarshalByRefObject, 
		iEnterpriseRemoteServer, 
		iEnterpriseRemoteBillingServer, 
		iEnterpriseRemoteFaServer,
		iBasicEnterpriseRemoteServer {

        #region [ Mst_Anx_Notes ]

        /// <summary>
        /// Runs AnxNotesSave inside the executor wrapper built from pSessionKey and mSsnMgr,
        /// passing both arrays through unchanged.
        /// </summary>
        public void MstAnxNotesSave(long pSessionKey, Mst_Anx_Notes[] pDeletes, Mst_Anx_Notes[] pInsUpds) {
            SetupVoidExecutorSessInfoInfo<Mst_Anx_Notes[]> lAnx = new SetupVoidExecutorSessInfoInfo<Mst_Anx_Notes[]>(pSessionKey, mSsnMgr, "Save Anx.Notes", pDeletes, pInsUpds, AnxNotesSave);
			sLogger.Debug("modifying anx notes");
			lAnx.Execute();
			sLogger.Debug("modified anx notes");
		}

		/// <summary>
		/// Deletions run before SmartInsert, so a row listed in both arrays is deleted first and
		/// then handed to SmartInsert.
		/// </summary>
		public void AnxNotesSave(iExecutor exe, Mst_Anx_Notes[] pDeletes, Mst_Anx_Notes[] pInsUpds) {
			exe.Delete(pDeletes);
			exe.SmartInsert(pInsUpds);
		}

        #endregion
		#region [ Mst_Partic ]
		public Mst_Partic[] MstParticRetrieve(long pSessionKey) {
			// The method group MstParticRetrieve resolves to the private executor overload below,
			// since only its signature fits the delegate the wrapper expects.
			SetupInfoExecutorSess<Mst_Partic[]> lMstPtRetrv = new SetupInfoExecutorSess<Mst_Partic[]>(pSessionKey, mSsnMgr, "Retrieve Mst.Partic", MstParticRetrieve);
			sLogger.Debug("retrieving Mst Partic ");
			lMstPtRetrv.Execute();
			sLogger.Debug("retrieved Mst Partic");
			return lMstPtRetrv.Info;
        }

		private Mst_Partic[] MstParticRetrieve(iExecutor exe) {
			// Selects every Mst_Partic row with no condition; the cast relies on ExecuteSelect
			// returning an array of the requested type.
			return (Mst_Partic[])exe.ExecuteSelect(typeof(Mst_Partic));
		}

		public void MstParticSave(long pSessionKey, Mst_Partic[] pDeletes, Mst_Partic[] pInsUpds) {
			SetupVoidExecutorSessInfoInfo<Mst_Partic[]> lMstPtsav = new SetupVoidExecutorSessInfoInfo<Mst_Partic[]>(pSessionKey, mSsnMgr, "Save Mst.Partic", pDeletes, pInsUpds, MstParticSave);
			sLogger.Debug("modifying Mst Partic");
			lMstPtsav.Execute();
			sLogger.Debug("modified Mst Partic");
		}

		/// <summary>
		/// Uses the same delete-then-SmartInsert order as AnxNotesSave, and being public it can
		/// also be called directly with an existing executor.
		/// </summary>
		public void MstParticSave(iExecutor exe, Mst_Partic[] pDeletes, Mst_Partic[] pInsUpds) {
			exe.Delete(pDeletes);
			exe.SmartInsert(pInsUpds);
		}
		#endregion

		#region [ Anx_Sal_Mn ]
		public SalaryInfo SalaryRetrieve(long pSessionKey, long pCustId) {
			// pCustId is handed to the wrapper, which passes it on to the executor overload; the
			// label "Retrieve" is also used by BpRetrieve, so the label alone does not tell the
			// two apart.
			SetupInfoExecutorSessCust<SalaryInfo> lSalaryRetrieve = new SetupInfoExecutorSessCust<SalaryInfo>(pSessionKey, mSsnMgr, "Retrieve", pCustId, SalaryRetrieve);

			sLogger.Debug("retrieving salary info for custId: " + pCustId);
			lSalaryRetrieve.Execute();
			sLogger.Debug("salary retrieved for custId: " + pCustId);
			return lSalaryRetrieve.Info;
		}
		/// <summary>
		/// Builds SalaryInfo from two customer-filtered reads: main salary rows first, then
		/// other-salary rows handed to AddSalariesOthr. Notes for the SAL module and master notes
		/// are attached afterwards.
		/// </summary>
		private SalaryInfo SalaryRetrieve(iExecutor exe, long pCustId) {
			SalaryInfo lSallryInf = new SalaryInfo();
            lSallryInf.SalariesMn = (Anx_Sal_Mn[])FindByCustId(exe, typeof(Anx_Sal_Mn), pCustId);
			sLogger.Debug("retrieved salaries: " + lSallryInf.SalariesMn.Length);
            lSallryInf.AddSalariesOthr((Anx_Sal_Othr[])FindByCustId(exe, typeof(Anx_Sal_Othr), pCustId));

			lSallryInf.AnxNotes = GetAnxNotes(exe, pCustId, eModules.SAL.ToString());
			// Master annex and particular notes are read for module codes 2 and 1 together; house
			// property uses 3 and 1, and business uses 4 and 1.
			lSallryInf.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 2, 1 });
			lSallryInf.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 2, 1 });

			return lSallryInf;
		}

		public void SalarySave(long pSessionKey, long pCustId, SalaryInfo pInfo) {
			// The closing debug message is written only once Execute has returned normally.
			SetupVoidExecutorSessCustInfo<SalaryInfo> lSalarySave = new SetupVoidExecutorSessCustInfo<SalaryInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, SalarySave);
			sLogger.Debug("saving salary custId"  + pCustId);
			lSalarySave.Execute();
			sLogger.Debug("saving salary complete");
		}

		/// <summary>
		/// Replaces the customer's salary data: stored Anx_Sal_Mn rows and the submitted notes
		/// object are deleted, then every submitted row is inserted again. The client must
		/// therefore send the full set, not only the changes.
		/// </summary>
		private void SalarySave(iExecutor exe, long pCustId, SalaryInfo pInfo) {
            DeleteByCustId(exe, typeof(Anx_Sal_Mn), pCustId);
			exe.Delete(new object[] { pInfo.AnxNotes });

            // Each main salary row is added before its allowance, deduction and perquisite rows,
            // so a single Insert call receives all levels in that order.
            List<object> lAllSalaries = new List<object>();
            lAllSalaries.AddRange(pInfo.SalariesMn);
            foreach (Anx_Sal_Mn lSalary in pInfo.SalariesMn) {
                lAllSalaries.AddRange(lSalary.OthersAllc);
                lAllSalaries.AddRange(lSalary.OthersDedn);
                lAllSalaries.AddRange(lSalary.OthersPrqs);
            }
            // The note joins the insert list only when AddAnxNoteIfContent accepts it, even though
            // it was deleted above in every case.
            AddAnxNoteIfContent(lAllSalaries, pInfo.AnxNotes);
			exe.Insert(lAllSalaries.ToArray());
			{
				// The TDS amount is recorded under prefix 081_Salary, and UpdateInTds decides
				// whether an existing TDS row for that prefix is replaced.
				double lTdsAmt = pInfo.Tds;
                ProcessTds(exe, pCustId, lTdsAmt, "081_Salary", pInfo.UpdateInTds);
			}
		}

		/// <summary>
		/// A zero amount does nothing. With pUpdateIfXist set, this customer's rows for the prefix
		/// are deleted first, and a single new row with Ctr 1 is then inserted only when none
		/// match. For example, Tds 500 with the flag set removes the stored row and inserts one
		/// with Rs_Tax 500. With the flag clear and a row already stored, the 500 is not written.
		/// </summary>
		private static void ProcessTds(iExecutor exe, long pCustId, double pTdsAmt, string pPrmPFxCd, bool pUpdateIfXist) {
			if(pTdsAmt != 0) {
				if(pUpdateIfXist) {
					iTable lTblTds = exe.GetTable(typeof(Anx_Tax_Pd_Ast));
					iDelete lDltr = GetDeleteByCustIdDeletor(exe, typeof(Anx_Tax_Pd_Ast), pCustId);
					// The delete matches P_Fix_Cd exactly, in addition to the customer condition
					// set by GetDeleteByCustIdDeletor.
					lDltr.Conditions.Add(new Condition(lTblTds.TableColumns["P_Fix_Cd"], ConditionalOperator.Equal, pPrmPFxCd));
					exe.ExecuteInsUpdDel(lDltr);
				}
				// The existence check matches the prefix with Like, while the delete above uses
				// Equal.
				Anx_Tax_Pd_Ast[] lTds = TdsRetrievalByPfixcd(exe, pCustId, pPrmPFxCd, ConditionalOperator.Like);
				if(lTds.Length == 0) {
                    Anx_Tax_Pd_Ast lTxAsst = new Anx_Tax_Pd_Ast();
					// Drawn_On is taken from the P_Items of the MasterParams entry for the same
					// prefix code.
					lTxAsst.P_Fix_Cd = pPrmPFxCd; lTxAsst.Ctr = 1; lTxAsst.Cust_Id = pCustId; lTxAsst.Drawn_On = MasterParams.Instance.GetByPFixCd(pPrmPFxCd).P_Items; lTxAsst.Rs_Tax = pTdsAmt;
					exe.Insert<object>(new object[] { lTxAsst });
				}
			}
		}
		#endregion

		#region [ Anx_Hp_Mn Standard ]
		public HpInfo SopRetrieve(long pSessionKey, long pCustId) {
			SetupInfoExecutorSessCust<HpInfo> lSopRetrieve = new SetupInfoExecutorSessCust<HpInfo>(pSessionKey, mSsnMgr, "retrieve", pCustId, SopRetrieve);

			sLogger.Debug("retrieving Hp info for CustId : " + pCustId);
			lSopRetrieve.Execute();
			sLogger.Debug("retrieved Hp info for custId: " + pCustId);
			return lSopRetrieve.Info;
		}

		private HpInfo SopRetrieve(iExecutor exe, long pCustId) {
			// HpInfo(1) and the Hp_SO = 1 conditions select the standard house-property variant;
			// OhpRetrieve does the same with 2.
			HpInfo lHpInfo = new HpInfo(1);
            iSelect lSlctr = GetFindByCustIdSelector(exe, typeof(Anx_Hp_Mn), pCustId); iTable lTblHpMn = exe.GetTable(typeof(Anx_Hp_Mn));
			// Both main and other rows are narrowed by Hp_SO on top of the customer filter, so
			// rows of the other variant never appear here.
			lSlctr.Conditions.Add(new Condition(lTblHpMn.TableColumns["Hp_SO"], ConditionalOperator.Equal, new Literal(1)));
			lHpInfo.HpsMn = (Anx_Hp_Mn[])exe.ExecuteSelect(lSlctr);
			iSelect lSlctr2 = GetFindByCustIdSelector(exe, typeof(Anx_Hp_Othr), pCustId); iTable lTblHpMn2 = exe.GetTable(typeof(Anx_Hp_Othr));
			lSlctr2.Conditions.Add(new Condition(lTblHpMn2.TableColumns["Hp_SO"], ConditionalOperator.Equal, new Literal(1)));
			lHpInfo.AddHpOthr((Anx_Hp_Othr[])exe.ExecuteSelect(lSlctr2));
			lHpInfo.AnxNotes = GetAnxNotes(exe, pCustId, eModules.HpS.ToString());
			lHpInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 3, 1 });
			sLogger.Debug("retrieved Hps : " + lHpInfo.HpsMn.Length);
			return lHpInfo;
		}

		public void SopSave(long pSessionKey, long pCustId, HpInfo pInfo) {
			SetupVoidExecutorSessCustInfo<HpInfo> lSopSave = new SetupVoidExecutorSessCustInfo<HpInfo>(pSessionKey, mSsnMgr, "save", pCustId, pInfo, SopSave);
			sLogger.Debug("saving hp custId" + pCustId);
			lSopSave.Execute();
			sLogger.Debug("saving Hp complete");
		}

		/// <summary>
		/// Only this customer's Anx_Hp_Mn rows with Hp_SO 1 are deleted, which leaves the rows
		/// OhpSave writes in place; this variant processes no TDS.
		/// </summary>
		private void SopSave(iExecutor exe, long pCustId, HpInfo pInfo) {
			iTable lTbl = exe.GetTable(typeof(Anx_Hp_Mn));
            iDelete lDltr = GetDeleteByCustIdDeletor(exe, typeof(Anx_Hp_Mn), pCustId); 
			lDltr.Conditions.Add(new Condition(lTbl.TableColumns["Hp_SO"], ConditionalOperator.Equal, 1));
			exe.ExecuteInsUpdDel(lDltr);
			exe.Delete(new object[] { pInfo.AnxNotes });
			List<object> lAllHps = new List<object>();
			lAllHps.AddRange(pInfo.HpsMn);
            // Each main row precedes its deduction rows in the single insert list.
            foreach (Anx_Hp_Mn lHp in pInfo.HpsMn)
            {
                lAllHps.AddRange(lHp.OthersDedn);
            }        
			AddAnxNoteIfContent(lAllHps, pInfo.AnxNotes);
			exe.Insert(lAllHps.ToArray());
		}
		#endregion

		#region [ Anx_Hp_Mn Omr ]
		public HpInfo OhpRetrieve(long pSessionKey, long pCustId) {
			SetupInfoExecutorSessCust<HpInfo> lOhpRetrieve = new SetupInfoExecutorSessCust<HpInfo>(pSessionKey, mSsnMgr, "OHP Retrieve", pCustId, OhpRetrieve);

			sLogger.Debug("retrieving Hp info for CustId : " + pCustId);
			lOhpRetrieve.Execute();
			sLogger.Debug("retrieved hp info for custId: " + pCustId);
			return lOhpRetrieve.Info;
		}

		/// <summary>
		/// Mirrors SopRetrieve with Hp_SO 2 and notes under the HpO module, while master notes
		/// still come from module codes 3 and 1.
		/// </summary>
		private HpInfo OhpRetrieve(iExecutor exe, long pCustId) {
			HpInfo lHpInfo = new HpInfo(2);
            iSelect lSlctr = GetFindByCustIdSelector(exe, typeof(Anx_Hp_Mn), pCustId); iTable lTblHpMn = exe.GetTable(typeof(Anx_Hp_Mn));
			lSlctr.Conditions.Add(new Condition(lTblHpMn.TableColumns["Hp_SO"], ConditionalOperator.Equal, new Literal(2)));
			lHpInfo.HpsMn = (Anx_Hp_Mn[])exe.ExecuteSelect(lSlctr);
            iSelect lSlctr2 = GetFindByCustIdSelector(exe, typeof(Anx_Hp_Othr), pCustId); iTable lTblHpOh = exe.GetTable(typeof(Anx_Hp_Othr));
			lSlctr2.Conditions.Add(new Condition(lTblHpOh.TableColumns["Hp_SO"], ConditionalOperator.Equal, new Literal(2)));
			lHpInfo.AddHpOthr((Anx_Hp_Othr[])exe.ExecuteSelect(lSlctr2));
			lHpInfo.AnxNotes = GetAnxNotes(exe, pCustId, eModules.HpO.ToString());
			lHpInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 3, 1 });
			sLogger.Debug("retrieved Hps (ohp) : " + lHpInfo.HpsMn.Length);
			return lHpInfo;
		}

		public void OhpSave(long pSessionKey, long pCustId, HpInfo pInfo) {
			SetupVoidExecutorSessCustInfo<HpInfo> lOhpSave = new SetupVoidExecutorSessCustInfo<HpInfo>(pSessionKey, mSsnMgr, "OHP Save", pCustId, pInfo, OhpSave);
			sLogger.Debug("saving Hp custId" + pCustId);
			lOhpSave.Execute();
			sLogger.Debug("saving Hp complete");
		}

		/// <summary>
		/// Works like SopSave but is limited to Hp_SO 2 rows, and it also records TDS afterwards.
		/// </summary>
		private void OhpSave(iExecutor exe, long pCustId, HpInfo pInfo) {
			iTable lTbl = exe.GetTable(typeof(Anx_Hp_Mn));
			iDelete lDltr = GetDeleteByCustIdDeletor(exe, typeof(Anx_Hp_Mn), pCustId); // Anx_Hp_Mn
			lDltr.Conditions.Add(new Condition(lTbl.TableColumns["Hp_SO"], ConditionalOperator.Equal, 2));
			exe.ExecuteInsUpdDel(lDltr);
			exe.Delete(new object[] { pInfo.AnxNotes });
			List<object> lAllHps = new List<object>();
			lAllHps.AddRange(pInfo.HpsMn);
            foreach (Anx_Hp_Mn lHp in pInfo.HpsMn)
            {
                lAllHps.AddRange(lHp.OthersDedn);
            }       
			AddAnxNoteIfContent(lAllHps, pInfo.AnxNotes);
			exe.Insert(lAllHps.ToArray());
			{
				double lTdsAmt = pInfo.Tds;
                // Passing false means an already stored 081_HPO TDS row keeps its amount, and a
                // new row is added only if none exists.
                ProcessTds(exe, pCustId, lTdsAmt, "081_HPO", false);
			}
		}
		#endregion

		#region [ Anx_Bp_Mn ]
		public BpInfo BpRetrieve(long pSessionKey, long pCustId) {
			SetupInfoExecutorSessCust<BpInfo> lBpRetrieve = new SetupInfoExecutorSessCust<BpInfo>(pSessionKey, mSsnMgr, "Retrieve", pCustId, BpRetrieve);
			sLogger.Debug("retrieving Bp info for custId: " + pCustId);
			lBpRetrieve.Execute();
			sLogger.Debug("Bp retrieved for custId: " +  pCustId);
			return lBpRetrieve.Info;
		}

		/// <summary>
		/// Reads four customer-filtered tables: main business rows, other rows through AddBpOthers,
		/// and depreciation main and other rows passed together to AddDpr. BP notes and master
		/// notes for codes 4 and 1 follow.
		/// </summary>
		private BpInfo BpRetrieve(iExecutor exe, long pCustId) {
			BpInfo lBpInfo = new BpInfo();
            lBpInfo.BpsMn = (Anx_BP_Mn[])FindByCustId(exe, typeof(Anx_BP_Mn), pCustId);
            lBpInfo.AddBpOthers((Anx_BP_Othr[])FindByCustId(exe, typeof(Anx_BP_Othr), pCustId));
            lBpInfo.AddDpr((Anx_Bp_Dpr_Mn[])FindByCustId(exe, typeof(Anx_Bp_Dpr_Mn), pCustId), (Anx_Bp_Dpr_Othr[])FindByCustId(exe, typeof(Anx_Bp_Dpr_Othr), pCustId));
			lBpInfo.AnxNotes = GetAnxNotes(exe, pCustId, eModules.BP.ToString());
			lBpInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 4, 1 });
			lBpInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 4, 1 });
			return lBpInfo;
		}

		public void BpSave(long pSessionKey, long pCustId, BpInfo pInfo) {
			SetupVoidExecutorSessCustInfo<BpInfo> lBpSave = new SetupVoidExecutorSessCustInfo<BpInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, BpSave);
			sLogger.Debug("saving Bp custId :" + pCustId);
			lBpSave.Execute();
			sLogger.Debug("saving Bp complete");
		}

		/// <summary>
		/// Anx_BP_Othr (MyISAM, no cascade) is deleted by customer first, then Anx_BP_Mn, whose
		/// cascade reaches the depreciation rows. The child collections below are inserted again
		/// on every save.
		/// </summary>
		private void BpSave(iExecutor exe, long pCustId, BpInfo pInfo) {
            DeleteByCustId(exe, typeof(Anx_BP_Othr), pCustId);
            DeleteByCustId(exe, typeof(Anx_BP_Mn), pCustId);
			exe.Delete(new object[] { pInfo.AnxNotes });

			// Each business row is followed by its non-null child collections, and each
			// depreciation row by its individual additions, giving one flat list for a single
			// Insert call.
			List<object> lAllBps = new List<object>();
			lAllBps.AddRange(pInfo.BpsMn);
			foreach(Anx_BP_Mn lBp in pInfo.BpsMn) {
				if (lBp.PlIncluded != null) lAllBps.AddRange(lBp.PlIncluded);
				if(lBp.Ics !=null) lAllBps.AddRange(lBp.Ics); 
				if(lBp.AllblDisa !=null)  lAllBps.AddRange(lBp.AllblDisa);
				if(lBp.OthrInfo !=null) lAllBps.AddRange(lBp.OthrInfo);
				if(lBp.DmdIncm !=null) lAllBps.AddRange(lBp.DmdIncm);
				if(lBp.Dedn35 !=null) lAllBps.AddRange(lBp.Dedn35);
				if(lBp.Gain44 !=null) lAllBps.AddRange(lBp.Gain44);
				if(lBp.Dcs !=null) lAllBps.AddRange(lBp.Dcs);
				if(lBp.Data44 !=null) lAllBps.AddRange(lBp.Data44);
				if(lBp.Data44AE !=null) lAllBps.AddRange(lBp.Data44AE);
				if(lBp.Addn44 !=null) lAllBps.AddRange(lBp.Addn44);
				if(lBp.Dedn44 !=null) lAllBps.AddRange(lBp.Dedn44);
				if(lBp.BukP_AddDed !=null) lAllBps.AddRange(lBp.BukP_AddDed);

                if (lBp.DprMn != null)
                {
                    lAllBps.AddRange(lBp.DprMn);
                    foreach (Anx_Bp_Dpr_Mn lDpr in lBp.DprMn)
                    {
                        lAllBps.AddRange(lDpr.IndvdlDprAddtns);
                    }
                }

			}
			AddAnxNoteIfContent(lAllBps, pInfo.AnxNotes);
			exe.Insert(lAllBps.ToArray());
			{
				double lTdsAmt = pInfo.Tds; 
                // With false, an existing 081_BP TDS row is left unchanged.
                ProcessTds(exe, pCustId, lTdsAmt, "081_BP", false);
			}
		}
		#endregion
		#region [ Anx_Ptnr_Benf_Mn ]
		public PtnrBInfo PtnrBRetrieve(long pSessionKey, long pCustId) {
			SetupInfoExecutorSessCust<PtnrBInfo> lPtnrBRetrieve = new SetupInfoExecutorSessCust<PtnrBInfo>(pSessionKey, mSsnMgr, "Retrieve Prtnr/Ben", pCustId, PtnrBRetrieve);
			sLogger.Debug("retrieving Partner/Benefcry. info for custId : " + pCustId);
			lPtnrBRetrieve.Execute();
			sLogger.Debug("Ptnr/Bnfcry retrieved for custId: " + pCustId);
			return lPtnrBRetrieve.Info;
		}

		/// <summary>
		/// Rows matching the customer through FindByCustId are handed to FillModule, which
		/// populates the returned info object.
		/// </summary>
		private PtnrBInfo PtnrBRetrieve(iExecutor exe, long pCustId) {
			PtnrBInfo lPtnrBInfo = new PtnrBInfo();
			sLogger.Debug("retrieve Ptnr/Benf : " + lPtnrBInfo.PbdMn.Length);
            lPtnrBInfo.FillModule((Anx_Ptnr_Benf_Mn[])FindByCustId(exe, typeof(Anx_Ptnr_Benf_Mn), pCustId));
			return lPtnrBInfo;
		}

		public PtnrBInfo PbPartnerData(long pSessionKey, long pPartnerCustId) {
            SetupInfoExecutorSessCust<PtnrBInfo> lPtnrBRetrieve = new SetupInfoExecutorSessCust<PtnrBInfo>(pSessionKey, mSsnMgr, "Retrieve Prtnr/Ben", pPartnerCustId, PbPartnerData);
            sLogger.Debug("retrieving Partner/Benefcry. info for custId : " + pPartnerCustId);
			lPtnrBRetrieve.Execute();
            sLogger.Debug("Ptnr/Bnfcry retrieved for custId: " + pPartnerCustId);
			return lPtnrBRetrieve.Info;
		}

        /// <summary>
        /// Differs from PtnrBRetrieve only in the filter: it matches the PCust_Id column against
        /// the given id instead of using FindByCustId.
        /// </summary>
        private PtnrBInfo PbPartnerData(iExecutor exe, long pPartnerCustId)
        {
			PtnrBInfo lPtnrBInfo = new PtnrBInfo();
			sLogger.Debug("retrieve Ptnr/Benf : " + lPtnrBInfo.PbdMn.Length);
            iTable lTbl_MnTbl = exe.GetTable(typeof(Anx_Ptnr_Benf_Mn));
            iSelect lMnSelector = exe.GetSelector(typeof(Anx_Ptnr_Benf_Mn));
            AddCondition(lMnSelector.Conditions, lTbl_MnTbl, "PCust_Id", ConditionalOperator.Equal, pPartnerCustId);
            lPtnrBInfo.FillModule((Anx_Ptnr_Benf_Mn[])exe.ExecuteSelect(lMnSelector));
			return lPtnrBInfo;
		}

		public void PtnrBSave(long pSessionKey, long pCustId, PtnrBInfo pInfo) {
			SetupVoidExecutorSessCustInfo<PtnrBInfo> lPtnrBSave = new SetupVoidExecutorSessCustInfo<PtnrBInfo>(pSessionKey, mSsnMgr, "Save Prtnr/Benf", pCustId, pInfo, PtnrBSave);
			sLogger.Debug("saving Ptnr./Benf custId : " + pCustId);
			lPtnrBSave.Execute();
			sLogger.Debug("saving Ptnr/Benf complete");
		}

		/// <summary>
		/// Deletes the customer's Anx_Ptnr_Benf_Mn rows and the submitted notes object, then
		/// inserts a list that holds only the PbdMn rows.
		/// </summary>
		private void PtnrBSave(iExecutor exe, long pCustId, PtnrBInfo pInfo) {
            DeleteByCustId(exe, typeof(Anx_Ptnr_Benf_Mn), pCustId);
			exe.Delete(new object[] { pInfo.AnxNotes });
			List<object> lAllBpds = new List<object>();
			lAllBpds.AddRange(pInfo.PbdMn);
			exe.Insert(lAllBpds.ToArray());
		}
		#endregion

		#region [ Anx_Spf_Mn etc. . ]
		/// <summary>
		/// Wraps the Spf retrieval for the customer id in the same executor pattern and returns the
		/// resulting SpfInfo.
		/// </summary>
		public SpfInfo SpfRetrieve(long pSessionKey, long pCustId) {
			SetupInfoExecutorSessCust<SpfInfo> lSpfRetrieve = new SetupInfoExecutorSessCust<SpfInfo>(pSessionKey, mSsnMgr, "Retrieve Spf", pCustId, SpfRetrieve);

			sLogger.Debug("retrieving Spf info for custId: " +  pCustId);
			lSpfRetrieve.Execute();
			sLogger.Debug("Spf retrieved for custId: " + pCustId);
			return lSpfRetrieve.Info;
		}
        #endregion
    }
}
