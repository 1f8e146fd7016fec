using System;
using System.Collections.Generic;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;
using cyraVel.Library0708;
using log4net;
using Fa = cs_Fa.Library0708;
using Prev = cyraVel.Library;

namespace cyraVel.Migrate0708
{
	/// <summary>
	/// Carries the previous year's data (schema cs0607) into this year's (cs0708), one kind of rows
	/// a method. A client id of -1 means every client: previous-year clients are then matched to
	/// this year's by Cust_Cd. Tables whose shape did not change are copied by INSERT ... SELECT
	/// from cs0607; the previous-year classes of cyraVel.Library go through the migration
	/// constructors. Each step commits its work on the executor, so it is stored as it runs.
	/// </summary>
	public class Migrate
	{
		private static ILog sLogger = LogManager.GetLogger(typeof(Migrate));
		private static readonly string sPrevSchema = typeof(Prev.cs0607).Name;

		#region Client master

		/// <summary>
		/// Copies the group pGrpId (-1: all groups) unless a group with its Grp_Code exists.
		/// </summary>
		public void MigrateMstClyGrp(iExecutor pExe, long pGrpId)
		{
			Dictionary<string, Mst_Cly_Group> lGroups = new Dictionary<string, Mst_Cly_Group>();
			foreach (Mst_Cly_Group lGroup in (Mst_Cly_Group[])pExe.ExecuteSelect(typeof(Mst_Cly_Group)))
			{
				lGroups[lGroup.Grp_Code] = lGroup;
			}
			iSelect lSelect = pExe.GetSelector(typeof(Prev.Mst_Cly_Group));
			if (pGrpId != -1L)
			{
				lSelect.Conditions.Add(new Condition(pExe.GetTable(typeof(Prev.Mst_Cly_Group)).TableColumns["Grp_Id"],
					ConditionalOperator.Equal, pGrpId));
			}
			foreach (Prev.Mst_Cly_Group lOld in (Prev.Mst_Cly_Group[])pExe.ExecuteSelect(lSelect))
			{
				if (lGroups.ContainsKey(lOld.Grp_Code))
				{
					continue;
				}
				Mst_Cly_Group lNew = new Mst_Cly_Group();
				UtilsGeneral.MigrateObjects(lOld, lNew);
				lNew.Grp_Id = -1L;
				pExe.InsertAutoIncrement(lNew);
			}
			pExe.Commit();
		}

		/// <summary>
		/// Copies the client pCustCd ("": all clients). A client whose Cust_Cd exists this year is
		/// replaced when pReplaceIfExist, else left alone. Returns the new Cust_Id of the last
		/// client copied, or -1 when none was.
		/// </summary>
		public long MigrateMstClyOff(iExecutor pExe, string pCustCd, bool pReplaceIfExist)
		{
			Dictionary<long, long> lGrpIds = GroupIdMap(pExe);
			Dictionary<string, Mst_Cly_Off> lClients = new Dictionary<string, Mst_Cly_Off>();
			foreach (Mst_Cly_Off lClient in (Mst_Cly_Off[])pExe.ExecuteSelect(typeof(Mst_Cly_Off)))
			{
				lClients[lClient.Cust_Cd] = lClient;
			}
			iSelect lSelect = pExe.GetSelector(typeof(Prev.Mst_Cly_Off));
			if (pCustCd.Length > 0)
			{
				lSelect.Conditions.Add(new Condition(pExe.GetTable(typeof(Prev.Mst_Cly_Off)).TableColumns["Cust_Cd"],
					ConditionalOperator.Equal, pCustCd));
			}
			long lNewId = -1L;
			foreach (Prev.Mst_Cly_Off lOld in (Prev.Mst_Cly_Off[])pExe.ExecuteSelect(lSelect))
			{
				Mst_Cly_Off lExisting;
				if (lClients.TryGetValue(lOld.Cust_Cd, out lExisting))
				{
					if (!pReplaceIfExist)
					{
						continue;
					}
					pExe.Delete(new object[] { lExisting });
				}
				Mst_Cly_Off lNew = new Mst_Cly_Off(lOld);
				lNew.Cust_Id = -1L;
				long lGrpId;
				lNew.Grp_Id = lGrpIds.TryGetValue(lOld.Grp_Id, out lGrpId) ? lGrpId : -1L;
				lNewId = pExe.InsertAutoIncrement(lNew);
				sLogger.Debug("client " + lOld.Cust_Cd + ": " + lOld.Cust_Id + " -> " + lNewId);
			}
			pExe.Commit();
			return lNewId;
		}

		public void MigrateMstClyRet(iExecutor pExe, long pNewId, long pOldId)
		{
			Construct<Prev.Mst_Cly_Ret>(pExe, pNewId, pOldId, delegate(Prev.Mst_Cly_Ret pOld, long pId)
				{ Mst_Cly_Ret lNew = new Mst_Cly_Ret(pOld); lNew.Cust_Id = pId; return lNew; });
			pExe.Commit();
		}

		public void MigrateMstClyPrsnl(iExecutor pExe, long pNewId, long pOldId)
		{
			Construct<Prev.Mst_Cly_Prsnl>(pExe, pNewId, pOldId, delegate(Prev.Mst_Cly_Prsnl pOld, long pId)
				{ Mst_Cly_Prsnl lNew = new Mst_Cly_Prsnl(pOld); lNew.Cust_Id = pId; return lNew; });
			pExe.Commit();
		}

		public void MigrateMstClyMisc(iExecutor pExe, long pNewId, long pOldId)
		{
			Construct<Prev.Mst_Cly_Misc>(pExe, pNewId, pOldId, delegate(Prev.Mst_Cly_Misc pOld, long pId)
				{ Mst_Cly_Misc lNew = new Mst_Cly_Misc(pOld); lNew.Cust_Id = pId; return lNew; });
			pExe.Commit();
		}

		public void MigrateMstClyGi(iExecutor pExe, long pNewId, long pOldId)
		{
			Construct<Prev.Mst_Cly_Gi>(pExe, pNewId, pOldId, delegate(Prev.Mst_Cly_Gi pOld, long pId)
				{ Mst_Cly_Gi lNew = new Mst_Cly_Gi(pOld); lNew.Cust_Id = pId; return lNew; });
			pExe.Commit();
		}

		public void MigrateMstSrvcTax(iExecutor pExe, long pNewId, long pOldId)
		{
			Construct<Prev.SrvcTax_Mst>(pExe, pNewId, pOldId, delegate(Prev.SrvcTax_Mst pOld, long pId)
				{ SrvcTax_Mst lNew = new SrvcTax_Mst(pOld); lNew.Cust_Id = pId; return lNew; });
			pExe.Commit();
		}

		/// <summary>
		/// Category rows point at a group, which is looked up again by Grp_Code.
		/// </summary>
		public void MigrateMstClyCtgry(iExecutor pExe, long pNewId, long pOldId)
		{
			Dictionary<long, long> lGrpIds = GroupIdMap(pExe);
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, pNewId, pOldId))
			{
				List<Mst_Cly_Category> lNew = new List<Mst_Cly_Category>();
				foreach (Mst_Cly_Category lCtgry in PrevRows(pExe, typeof(Mst_Cly_Category), lIds.Key))
				{
					if (lGrpIds.ContainsKey(lCtgry.Grp_Id))
					{
						lCtgry.Cust_Id = lIds.Value;
						lCtgry.Grp_Id = lGrpIds[lCtgry.Grp_Id];
						lNew.Add(lCtgry);
					}
				}
				pExe.Insert(lNew.ToArray());
			}
			pExe.Commit();
		}

		/// <summary>
		/// The assessment-order records start empty in the new year: one blank row a client.
		/// </summary>
		public void MigrateMstClyAO(iExecutor pExe, long pNewId)
		{
			foreach (long lId in NewIds(pExe, pNewId))
			{
				Mst_Cly_AO lAo = new Mst_Cly_AO();
				lAo.Cust_Id = lId;
				pExe.Insert(new object[] { lAo });
			}
			pExe.Commit();
		}

		public void MigrateMstClyAoN(iExecutor pExe, long pNewId)
		{
			foreach (long lId in NewIds(pExe, pNewId))
			{
				Mst_Cly_AoN lAoN = new Mst_Cly_AoN();
				lAoN.Cust_Id = lId;
				pExe.Insert(new object[] { lAoN });
			}
			pExe.Commit();
		}

		#endregion

		#region Masters shared by all clients

		public void MigrateMstAnxNotes(iExecutor pExe)
		{
			CopyMissing(pExe, typeof(Mst_Anx_Notes), "Anx_Module", "Anx_Note");
			pExe.Commit();
		}

		public void MigrateMstPartic(iExecutor pExe)
		{
			CopyMissing(pExe, typeof(Mst_Partic), "Partic_Desc");
			pExe.Commit();
		}

		public void MigrateMstStaff(iExecutor pExe)
		{
			CopyMissing(pExe, typeof(Mst_Staff), "Staff_Cd");
			pExe.Commit();
		}

		public void MigrateLibrary(iExecutor pExe)
		{
			CopyMissing(pExe, typeof(Misc_Library), "Book_Cd", "Published_Yr");
			pExe.Commit();
		}

		public void MigrateUserParam(iExecutor pExe)
		{
			CopyMissing(pExe, typeof(UserParam), "Prm_Cd");
			pExe.Commit();
		}

		#endregion

		#region Schedules

		/// <summary>
		/// House properties, with their other items.
		/// </summary>
		public void MigrateAnx_Hp(iExecutor pExe, long pNewId, long pOldId)
		{
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, pNewId, pOldId))
			{
				CopyRows(pExe, typeof(Anx_Hp_Mn), lIds.Value, lIds.Key, null, null);
				CopyRows(pExe, typeof(Anx_Hp_Othr), lIds.Value, lIds.Key, null, null);
			}
			pExe.Commit();
		}

		/// <summary>
		/// The businesses and their depreciation blocks; the year's additions are not carried.
		/// </summary>
		public void MigrateAnxBp(iExecutor pExe, long pNewId, long pOldId)
		{
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, pNewId, pOldId))
			{
				CopyRows(pExe, typeof(Anx_BP_Mn), lIds.Value, lIds.Key, null, null);
				CopyRows(pExe, typeof(Anx_Bp_Dpr_Mn), lIds.Value, lIds.Key, null, null);
			}
			pExe.Commit();
		}

		/// <summary>
		/// Capital gains entered last year for the next year (Year_CN 2) become this year's
		/// (Year_CN 1). pOldId is a previous-year client id, -1 for all.
		/// </summary>
		public void MigrateAnx_Cg(iExecutor pExe, long pOldId)
		{
			object[] lWhere = new object[] { "Year_CN", 2 };
			object[] lSet = new object[] { "Year_CN", 1 };
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, -1L, pOldId))
			{
				CopyRows(pExe, typeof(Anx_Cg_Mn), lIds.Value, lIds.Key, lWhere, lSet);
				CopyRows(pExe, typeof(Anx_Cg_Othr), lIds.Value, lIds.Key, lWhere, lSet);
			}
			pExe.Commit();
		}

		/// <summary>
		/// The NSC holdings, whose interest accrues again this year.
		/// </summary>
		public void MigrateAnx_Ifos(iExecutor pExe, long pNewId, long pOldId)
		{
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, pNewId, pOldId))
			{
				CopyRows(pExe, typeof(Anx_Ifos_Mn), lIds.Value, lIds.Key, new object[] { "P_Fix_Cd", "051NscAcc" }, null);
			}
			pExe.Commit();
		}

		public void MigrateAnx_Notes(iExecutor pExe, long pOldId)
		{
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, -1L, pOldId))
			{
				CopyRows(pExe, typeof(Anx_Notes), lIds.Value, lIds.Key, null, null);
			}
			pExe.Commit();
		}

		/// <summary>
		/// Partners and beneficiaries; a partner who is a client himself (PCust_Id) is pointed at
		/// his new id, or at none when he was not carried over.
		/// </summary>
		public void MigrateAnx_PrtnrBenf(iExecutor pExe, long pNewId, long pOldId)
		{
			Dictionary<long, long> lAllIds = CustIdMap(pExe);
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, pNewId, pOldId))
			{
				Anx_Ptnr_Benf_Mn[] lRows = (Anx_Ptnr_Benf_Mn[])PrevRows(pExe, typeof(Anx_Ptnr_Benf_Mn), lIds.Key);
				foreach (Anx_Ptnr_Benf_Mn lRow in lRows)
				{
					long lPCustId;
					lRow.Cust_Id = lIds.Value;
					lRow.PCust_Id = lAllIds.TryGetValue(lRow.PCust_Id, out lPCustId) ? lPCustId : -1L;
				}
				pExe.Insert(lRows);
			}
			pExe.Commit();
		}

		/// <summary>
		/// Challans paid last year for the next year: advance tax becomes this year's advance tax
		/// paid, and the next year's FBT challans this year's.
		/// </summary>
		public void MigrateChallans(iExecutor pExe, long pOldId)
		{
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, -1L, pOldId))
			{
				CopyRows(pExe, typeof(Anx_Tax_Pd_Ast), lIds.Value, lIds.Key, new object[] { "P_Fix_Cd", "009Chln_AdvNxt" },
					new object[] { "Module", 1, "P_Fix_Cd", "082_AdvTax" });
				CopyRows(pExe, typeof(Anx_Tax_Pd_Ast), lIds.Value, lIds.Key, new object[] { "P_Fix_Cd", "FbtChln_FbtNxt" },
					new object[] { "Module", 3, "P_Fix_Cd", "FbtChln_FbtCur" });
			}
			pExe.Commit();
		}

		public void MigrateUnabsLoss(iExecutor pExe, long pNewId, long pOldId)
		{
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, pNewId, pOldId))
			{
				CopyRows(pExe, typeof(Anx_UAL_Mn), lIds.Value, lIds.Key, null, null);
			}
			pExe.Commit();
		}

		#endregion

		#region Financial accounts

		/// <summary>
		/// Opens this year's accounts (Year_CN 1) from last year's: the groups and accounts are
		/// copied, assets and liabilities open at their closing balance, less the year's profit on
		/// the capital accounts (by profit ratio) or, for statuses L, T and O, on the single profit
		/// account. Other accounts open at nil and keep the closing balance as previous balance.
		/// pPrevStatus "" takes each client's status. A client with accounts this year is skipped.
		/// </summary>
		public void MigrateFa(iExecutor pExe, long pNewId, long pOldId, string pPrevStatus)
		{
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, pNewId, pOldId))
			{
				Fa.FaMiscInfo lMisc = new Fa.FaMiscInfo();
				lMisc.FaClyMisc = (Fa.Fa_Cly_Misc[])PrevRows(pExe, typeof(Fa.Fa_Cly_Misc), lIds.Key, "Year_CN", 1);
				if (lMisc.FaClyMisc.Length == 0 || FindByCustId(pExe, typeof(Fa.Fa_Cly_Misc), lIds.Value).Length > 0)
				{
					continue;
				}
				Fa.TranInfo lTrans = new Fa.TranInfo();
				lTrans.MstClyGrp = (Fa.Fa_Cly_Group[])PrevRows(pExe, typeof(Fa.Fa_Cly_Group), lIds.Key, "Year_CN", 1);
				lTrans.MstClyAcc = (Fa.Fa_Cly_Acc[])PrevRows(pExe, typeof(Fa.Fa_Cly_Acc), lIds.Key, "Year_CN", 1);
				lTrans.TranMns = (Fa.Fa_Cly_Tran_Mn[])PrevRows(pExe, typeof(Fa.Fa_Cly_Tran_Mn), lIds.Key, "Year_CN", 1);
				lTrans.SetOtherItems((Fa.Fa_Cly_Tran_Othr[])PrevRows(pExe, typeof(Fa.Fa_Cly_Tran_Othr), lIds.Key, "Year_CN", 1));
				Fa.FaHelper lHelper = new Fa.FaHelper(1, lMisc, lTrans);

				string lStatus = pPrevStatus;
				if (lStatus.Length == 0)
				{
					lStatus = ((Mst_Cly_Off[])FindByCustId(pExe, typeof(Mst_Cly_Off), lIds.Value))[0].Status;
				}
				bool lIsCreditProfDefd = "LTO".IndexOf(lStatus) != -1;

				lMisc.SetCustId(lIds.Value, 1);
				pExe.Insert(lMisc.FaClyMisc);
				foreach (Fa.Fa_Cly_Group lGroup in lHelper.FaClyGroups)
				{
					lGroup.Fa_Grp_Id = -1L;
					lGroup.Cust_Id = lIds.Value;
					long lFa_Grp_Id = pExe.InsertAutoIncrement(lGroup);
					foreach (Fa.Fa_Cly_Acc lAcc in lGroup.FaClyAccColl)
					{
						double lClosing = lAcc.ClosingBalance;
						lAcc.Acc_Code = -1L;
						lAcc.Fa_Grp_Id = lFa_Grp_Id;
						lAcc.Cust_Id = lIds.Value;
						if (lGroup.Grp_Catgory == Fa.GroupTypes.BL || lGroup.Grp_Catgory == Fa.GroupTypes.BA)
						{
							if (!lIsCreditProfDefd && lAcc.Acc_Type == Fa.AccountTypes.CAP)
								lClosing = lClosing - lHelper.CurrYrProfit * lAcc.Profit_Ratio / 100;
							else if (lIsCreditProfDefd && lAcc.Acc_Type == Fa.AccountTypes.SRP)
								lClosing = lClosing - lHelper.CurrYrProfit;
							lAcc.Opng_Bal = lClosing;
							lAcc.Prvs_Bal = lClosing;
						}
						else
						{
							lAcc.Opng_Bal = 0.0;
							lAcc.Prvs_Bal = lClosing;
						}
						lAcc.Acc_Code = pExe.InsertAutoIncrement(lAcc);
						pExe.Update(new object[] { lAcc });
					}
				}
			}
			pExe.Commit();
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Previous-year client id to this year's, matched by Cust_Cd.
		/// </summary>
		private static Dictionary<long, long> CustIdMap(iExecutor pExe)
		{
			Dictionary<string, long> lNewIds = new Dictionary<string, long>();
			foreach (Mst_Cly_Off lClient in (Mst_Cly_Off[])pExe.ExecuteSelect(typeof(Mst_Cly_Off)))
			{
				lNewIds[lClient.Cust_Cd] = lClient.Cust_Id;
			}
			Dictionary<long, long> lMap = new Dictionary<long, long>();
			foreach (Prev.Mst_Cly_Off lClient in (Prev.Mst_Cly_Off[])pExe.ExecuteSelect(typeof(Prev.Mst_Cly_Off)))
			{
				if (lNewIds.ContainsKey(lClient.Cust_Cd))
				{
					lMap[lClient.Cust_Id] = lNewIds[lClient.Cust_Cd];
				}
			}
			return lMap;
		}

		/// <summary>
		/// Previous-year group id to this year's, matched by Grp_Code.
		/// </summary>
		private static Dictionary<long, long> GroupIdMap(iExecutor pExe)
		{
			Dictionary<string, long> lNewIds = new Dictionary<string, long>();
			foreach (Mst_Cly_Group lGroup in (Mst_Cly_Group[])pExe.ExecuteSelect(typeof(Mst_Cly_Group)))
			{
				lNewIds[lGroup.Grp_Code] = lGroup.Grp_Id;
			}
			Dictionary<long, long> lMap = new Dictionary<long, long>();
			foreach (Prev.Mst_Cly_Group lGroup in (Prev.Mst_Cly_Group[])pExe.ExecuteSelect(typeof(Prev.Mst_Cly_Group)))
			{
				if (lNewIds.ContainsKey(lGroup.Grp_Code))
				{
					lMap[lGroup.Grp_Id] = lNewIds[lGroup.Grp_Code];
				}
			}
			return lMap;
		}

		/// <summary>
		/// The (old id, new id) pairs a step works on: the one pair given, or for an old id of -1
		/// every client carried over. A given old id with a new id of -1 is looked up.
		/// </summary>
		private static Dictionary<long, long> CustIds(iExecutor pExe, long pNewId, long pOldId)
		{
			if (pOldId == -1L || pNewId == -1L)
			{
				Dictionary<long, long> lMap = CustIdMap(pExe);
				if (pOldId == -1L)
				{
					return lMap;
				}
				lMap.TryGetValue(pOldId, out pNewId);
				if (pNewId <= 0L)
				{
					return new Dictionary<long, long>();
				}
			}
			Dictionary<long, long> lPair = new Dictionary<long, long>();
			lPair[pOldId] = pNewId;
			return lPair;
		}

		private static IEnumerable<long> NewIds(iExecutor pExe, long pNewId)
		{
			return pNewId == -1L ? (IEnumerable<long>)CustIdMap(pExe).Values : new long[] { pNewId };
		}

		/// <summary>
		/// Reads a previous-year table through its class in cyraVel.Library and inserts what
		/// pCreate makes of each row, for the client pair(s).
		/// </summary>
		private static void Construct<TOld>(iExecutor pExe, long pNewId, long pOldId, Func<TOld, long, object> pCreate)
		{
			iColumn lCustId = pExe.GetTable(typeof(TOld)).TableColumns["Cust_Id"];
			foreach (KeyValuePair<long, long> lIds in CustIds(pExe, pNewId, pOldId))
			{
				iSelect lSelect = pExe.GetSelector(typeof(TOld));
				lSelect.Conditions.Add(new Condition(lCustId, ConditionalOperator.Equal, lIds.Key));
				List<object> lNew = new List<object>();
				foreach (TOld lOld in (Array)pExe.ExecuteSelect(lSelect))
				{
					lNew.Add(pCreate(lOld, lIds.Value));
				}
				pExe.Insert(lNew.ToArray());
			}
		}

		private static Array FindByCustId(iExecutor pExe, Type pType, long pCustId)
		{
			iSelect lSelect = pExe.GetSelector(pType);
			lSelect.Conditions.Add(new Condition(pExe.GetTable(pType).TableColumns["Cust_Id"], ConditionalOperator.Equal, pCustId));
			return (Array)pExe.ExecuteSelect(lSelect);
		}

		/// <summary>
		/// A select of this year's table class pType that reads the same table in cs0607, with the
		/// columns in the class's order, so the rows fill pType objects.
		/// </summary>
		private static iSelect PrevSelector(iExecutor pExe, Type pType)
		{
			iSelect lSelect = pExe.GetSelector(pType);
			PrevYearTable lTable = new PrevYearTable(pType);
			lSelect.Tables.Clear();
			lSelect.Tables.Add(lTable);
			for (int i = 0; i < lSelect.Columns.Count; i++)
			{
				lSelect.Columns[i] = new PrevYearColumn(lTable.Name, (iColumn)lSelect.Columns[i]);
			}
			return lSelect;
		}

		/// <summary>
		/// Adds pWhere's column/value pairs to pSelect as equal conditions.
		/// </summary>
		private static void AddConditions(iSelect pSelect, object[] pWhere)
		{
			for (int i = 0; pWhere != null && i < pWhere.Length; i += 2)
			{
				foreach (iTypeExpression lColumn in pSelect.Columns)
				{
					if (lColumn.ExprName.Equals(pWhere[i]))
					{
						pSelect.Conditions.Add(new Condition(lColumn, ConditionalOperator.Equal, pWhere[i + 1]));
					}
				}
			}
		}

		/// <summary>
		/// Last year's rows of the client pOldCustId in table pType, matching the pWhere pairs.
		/// </summary>
		private static Array PrevRows(iExecutor pExe, Type pType, long pOldCustId, params object[] pWhere)
		{
			iSelect lSelect = PrevSelector(pExe, pType);
			AddConditions(lSelect, new object[] { "Cust_Id", pOldCustId });
			AddConditions(lSelect, pWhere);
			return (Array)pExe.ExecuteSelect(lSelect);
		}

		/// <summary>
		/// INSERT ... SELECT of the rows of client pOldId that match the pWhere pairs, from cs0607's
		/// table pType into cs0708's, under pNewId, with the pSet column/value pairs in place of the
		/// stored values.
		/// </summary>
		private static int CopyRows(iExecutor pExe, Type pType, long pNewId, long pOldId, object[] pWhere, object[] pSet)
		{
			iSelect lSelect = PrevSelector(pExe, pType);
			AddConditions(lSelect, new object[] { "Cust_Id", pOldId });
			AddConditions(lSelect, pWhere);
			List<object> lSet = new List<object>(new object[] { "Cust_Id", pNewId });
			if (pSet != null)
			{
				lSet.AddRange(pSet);
			}
			for (int i = 0; i < lSet.Count; i += 2)
			{
				for (int j = 0; j < lSelect.Columns.Count; j++)
				{
					if (lSelect.Columns[j].ExprName.Equals(lSet[i]))
					{
						lSelect.Columns[j] = new Literal(lSet[i + 1], (string)lSet[i]);
					}
				}
			}
			return pExe.ExecuteInsert(pType, lSelect);
		}

		/// <summary>
		/// Copies the rows of a shared master that this year's table lacks, telling rows apart by
		/// the pKeys columns. An auto-generated key is given anew.
		/// </summary>
		private static void CopyMissing(iExecutor pExe, Type pType, params string[] pKeys)
		{
			iTable lTable = pExe.GetTable(pType);
			Dictionary<string, bool> lHave = new Dictionary<string, bool>();
			foreach (object lRow in pExe.ExecuteSelect(pType))
			{
				lHave[RowKey(lTable, lRow, pKeys)] = true;
			}
			foreach (object lRow in (Array)pExe.ExecuteSelect(PrevSelector(pExe, pType)))
			{
				if (lHave.ContainsKey(RowKey(lTable, lRow, pKeys)))
				{
					continue;
				}
				bool lAuto = false;
				foreach (iColumn lKey in lTable.TableColumns.KeyColumns)
				{
					if (((MysqlColumnAttribute)lKey.ColumnAttr).AutoGenerate)
					{
						lKey.PropertyInfo.SetValue(lRow, System.Convert.ChangeType(lKey.DataAttr.NullValue, lKey.PropertyInfo.PropertyType), null);
						lAuto = true;
					}
				}
				if (lAuto)
					pExe.InsertAutoIncrement(lRow);
				else
					pExe.Insert(new object[] { lRow });
			}
		}

		private static string RowKey(iTable pTable, object pRow, string[] pKeys)
		{
			string lKey = string.Empty;
			foreach (string lName in pKeys)
			{
				lKey += pTable.TableColumns[lName].GetColumnValue(pRow) + "\u0001";
			}
			return lKey;
		}

		/// <summary>
		/// This year's table class read from the previous year's schema.
		/// </summary>
		private class PrevYearTable : MysqlTable
		{
			public PrevYearTable(Type pTableType) : base(pTableType) { }

			public override void Expression(QueryBuilder pQuery)
			{
				pQuery.Builder.Append(sPrevSchema + "." + Name);
			}
		}

		/// <summary>
		/// A column of this year's table class, named in the previous year's schema.
		/// </summary>
		private class PrevYearColumn : iTypeExpression
		{
			private readonly string mTable;
			private readonly iColumn mColumn;

			public PrevYearColumn(string pTable, iColumn pColumn)
			{
				mTable = pTable;
				mColumn = pColumn;
			}

			public void Expression(QueryBuilder pQuery)
			{
				pQuery.Builder.Append(sPrevSchema + "." + mTable + "." + mColumn.Name);
			}

			public Type ExpressionType { get { return mColumn.ExpressionType; } }

			public string ExprName { get { return mColumn.ExprName; } }
		}

		#endregion
	}
}
