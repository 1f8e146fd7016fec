/*
 * Gathers a client's business-profit records and turns flat detail rows loaded from the database
 * into the per-record hierarchy used in memory. BpsMn must be set first. AddBpOthers then splits
 * Anx_BP_Othr rows among the records by Co_Ctr and into category arrays by P_Fix_Cd, and AddDpr
 * attaches depreciation main and detail rows the same way. Before saving, SetNumbering reassigns
 * Cust_Id and counters top-down so every child carries its parent's key. HasData and Tds summarize
 * BpsMn.
 */
using System;
using System.Collections.Generic;

using cyraVel.Common0708;

using log4net;

namespace cyraVel.Library0708 {
	/// <summary>
	/// Contains BP Structure for a single client
	/// </summary>
	[Serializable]
	public class BpInfo {
		public Anx_BP_Mn[] BpsMn = new Anx_BP_Mn[0];
		public Anx_Notes AnxNotes = new Anx_Notes();

		// These are bp others with special def but not Other organized in inheritance mode
		//for bp details to be saved as it is
		public Anx_BP_Othr[] BpOthrsFull = new Anx_BP_Othr[0];

		public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
		public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];
		/// <summary>
		/// This method transfers the flat hierarchy to complete hierarchy of BP and Details
		/// When more than 1BP exists, use (Co_Ctr)2/3... to group Bp Others
		/// </summary>
		/// <param name="pOthr"></param>
		/// 
		public void AddBpOthers(Anx_BP_Othr[] pOthr) {
			BpOthrsFull = pOthr;

			// Maps Co_Ctr to its record, and each record to its rows. A row whose Co_Ctr matches
			// no record in BpsMn throws KeyNotFoundException at the lookup below. If two records
			// share a Co_Ctr, the later one gets all the rows and the earlier one ends with empty
			// arrays.
			Dictionary<int, Anx_BP_Mn> lhm = new Dictionary<int, Anx_BP_Mn>();
			Dictionary<Anx_BP_Mn, List<Anx_BP_Othr>> lst = new Dictionary<Anx_BP_Mn, List<Anx_BP_Othr>>();
			foreach (Anx_BP_Mn mn in this.BpsMn) {
				lhm[mn.Co_Ctr] = mn;
				lst[mn] = new List<Anx_BP_Othr>();
			}
			foreach (Anx_BP_Othr oth in pOthr) {
				lst[lhm[oth.Co_Ctr]].Add(oth);
			}
			foreach (Anx_BP_Mn mn in lst.Keys) {
				List<Anx_BP_Othr> lBpOthrs = lst[mn];
				List<Anx_BP_Othr> lPlInc = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> lics = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> lalblDis = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> lothr = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> ldmdIncm = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> ldedn35 = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> lgain44 = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> ldcs = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> ldata44 = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> ldata44AE = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> laddn44 = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> ldedn44 = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> lBukP_AddDed = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> laddnBukP = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> ldednBukP = new List<Anx_BP_Othr>();
				List<Anx_BP_Othr> lbukMisc = new List<Anx_BP_Othr>();
				// The order of the prefix tests decides the category. For example, 0331_D_Xmpt10
				// lands in BukP_AddDed and also in DednBukP, while 0306_44AE falls through to the
				// final switch and lands in Data44AE. A null P_Fix_Cd throws here.
				foreach (Anx_BP_Othr oth in lBpOthrs) {
					if (oth.P_Fix_Cd.StartsWith("0301")) {
						lPlInc.Add(oth);
					}
					else if (oth.P_Fix_Cd.StartsWith("0302")) {
						lics.Add(oth);
					}
					else if (oth.P_Fix_Cd.StartsWith("0319")) {
						lalblDis.Add(oth);
					}
					else if (oth.P_Fix_Cd.StartsWith("0321")) {
						lothr.Add(oth);
					}
					else if (oth.P_Fix_Cd.StartsWith("0317")) {
						ldmdIncm.Add(oth);
					}
					else if (oth.P_Fix_Cd.StartsWith("0320")) {
						ldedn35.Add(oth);
					}
					else if (oth.P_Fix_Cd.StartsWith("0316")) {
						lgain44.Add(oth);
					}
					else if (oth.P_Fix_Cd.StartsWith("0303")) {
						ldcs.Add(oth);
					}
					else if (oth.P_Fix_Cd.StartsWith("0331")) {
						lBukP_AddDed.Add(oth);
						// A continue inside these cases moves on to the next row; a 0331 code that
						// is not listed stays only in BukP_AddDed and is not logged.
						switch (oth.P_Fix_Cd) {
							case "0331_A_ItxPd":
							case "0331_A_Rsrve":
							case "0331_A_ProvUL":
							case "0331_A_ProvLosSc":
							case "0331_A_DivPd":
							case "0331_A_Exp10":
							case "0331_A_Dprctn":
							case "0331_AOthr":
								laddnBukP.Add(oth);
								continue;
							case "0331_D_WthdrwRsrv":
							case "0331_D_Xmpt10":
							case "0331_D_WthdrwRrDpr":
							case "0331_D_UnabsDpr":
							case "0331_D_SickIndlCo":
							case "0331_D_Othr":
								ldednBukP.Add(oth);
								continue;
							case "0331_M_PrvYrTx115":
							case "0331_M_PrvYrTxNrmlg":
							case "0331_M_PlSch6":
							case "0331_M_PlChngeAgm":
								lbukMisc.Add(oth);
								continue;
						}
					}
					else {
						switch (oth.P_Fix_Cd) {
							case "0306_44AD":
							case "0306_44AF":
								ldata44.Add(oth);
								continue;
							case "0306_44AE":
								ldata44AE.Add(oth);
								continue;
							case "0307_Addn44":
								laddn44.Add(oth);
								continue;
							case "0308_Dedn44":
								ldedn44.Add(oth);
								continue;
						}
						// Reached only for codes outside every prefix and case above; the row is
						// logged and placed in no category array.
						sLogger.Warn("Unknown Bp Other : [" + oth.P_Fix_Cd + "]");
					}
				}
				// Every category array is replaced, so a record with no rows of a kind ends with
				// an empty array, not its previous contents.
				mn.PlIncluded = lPlInc.ToArray();
				mn.Ics = lics.ToArray();
				mn.AllblDisa = lalblDis.ToArray();
				mn.OthrInfo = lothr.ToArray();
				mn.DmdIncm = ldmdIncm.ToArray();
				mn.Dedn35 = ldedn35.ToArray();
				mn.Gain44 = lgain44.ToArray();
				mn.Dcs = ldcs.ToArray();
				mn.Data44 = ldata44.ToArray();
				mn.Data44AE = ldata44AE.ToArray();
				mn.Addn44 = laddn44.ToArray();
				mn.Dedn44 = ldedn44.ToArray();
				mn.BukP_AddDed = lBukP_AddDed.ToArray();
				mn.AddnBukP = laddnBukP.ToArray();
				mn.DednBukP = ldednBukP.ToArray();
				mn.BukP_Misc = lbukMisc.ToArray();
			}
		}
		public void AddDpr(Anx_Bp_Dpr_Mn[] pDprMns, Anx_Bp_Dpr_Othr[] pDprOthrs) {
			// Co_Ctr keys are widened to long here. Each depreciation main must carry a Co_Ctr
			// present in BpsMn, and each detail a DprKey present among the mains, or a
			// KeyNotFoundException is thrown.
			Dictionary<long, Anx_BP_Mn> lhmCoCtr = new Dictionary<long, Anx_BP_Mn>();
			Dictionary<long, List<Anx_Bp_Dpr_Mn>> dmnCoCtr = new Dictionary<long, List<Anx_Bp_Dpr_Mn>>();
			foreach (Anx_BP_Mn mn in this.BpsMn) {
				lhmCoCtr[mn.Co_Ctr] = mn;
				dmnCoCtr[mn.Co_Ctr] = new List<Anx_Bp_Dpr_Mn>();
			}
			Dictionary<string, Anx_Bp_Dpr_Mn> lhmDprKey = new Dictionary<string, Anx_Bp_Dpr_Mn>();
			Dictionary<string, List<Anx_Bp_Dpr_Othr>> dmnDprKey = new Dictionary<string, List<Anx_Bp_Dpr_Othr>>();
			foreach (Anx_Bp_Dpr_Mn dMn in pDprMns) {
				lhmDprKey[dMn.DprKey] = dMn;
				dmnCoCtr[dMn.Co_Ctr].Add(dMn);
				// A repeated DprKey resets its detail list, so only the last main with that key
				// receives details, while all such mains are still attached to their record.
				dmnDprKey[dMn.DprKey] = new List<Anx_Bp_Dpr_Othr>();
			}
			foreach (Anx_Bp_Dpr_Othr dOth in pDprOthrs) {
				dmnDprKey[dOth.DprKey].Add(dOth);
			}
			foreach (Anx_Bp_Dpr_Mn dMn in lhmDprKey.Values) {
				dMn.IndvdlDprAddtns = dmnDprKey[dMn.DprKey].ToArray();
			}
			foreach (Anx_BP_Mn mn in this.BpsMn) {
				mn.DprMn = dmnCoCtr[mn.Co_Ctr].ToArray();
			}
		}

		/// <summary>
		/// Must run after the grouping methods: it renumbers Co_Ctr from 1 in array order, so the
		/// old Co_Ctr values used for grouping are lost. Example: two records get Co_Ctr 1 and 2,
		/// and each of their child rows gets the same Cust_Id and Co_Ctr.
		/// </summary>
		public void SetNumbering(long pCustId) {
			int cCtr = 1;
			if (this.BpsMn != null) {
				foreach (Anx_BP_Mn mn in this.BpsMn) {
					mn.Cust_Id = pCustId;
					mn.Co_Ctr = cCtr++;
					// The three-argument calls renumber P_Ctr from 1. PlIncluded, OthrInfo,
					// DmdIncm and Dedn35 keep their existing P_Ctr, and only PlIncluded takes its
					// description from master parameters.
					SetIdCtr(mn, mn.PlIncluded, true, false);//ParticularsOtherIncludedInPL
					SetIdCtr(mn, mn.Ics, false);//IncomeCpntsInduldedInPL
					SetIdCtr(mn, mn.AllblDisa, false);//IncomeAlldAsDisallowedPart
					SetIdCtr(mn, mn.OthrInfo, false, false);//OthrInfo
					SetIdCtr(mn, mn.DmdIncm, false, false);//CmlCmdIncms
					SetIdCtr(mn, mn.Dedn35, false, false);//IncmAccpdCmlCmdIncms
					SetIdCtr(mn, mn.Gain44, false);
					SetIdCtr(mn, mn.Dcs, false);//DeductionComponents
					// AddnBukP, DednBukP and BukP_Misc are not visited; when AddBpOthers built
					// them, their rows are the same objects as in BukP_AddDed and get their ids
					// here.
					SetIdCtr(mn, mn.BukP_AddDed, false);
					if (mn.Secn44 == 1 || mn.Secn44 == 3) {
						// SetIdCtrPfix also overwrites P_Fix_Cd, so every Data44 row gets the code
						// matching Secn44.
						SetIdCtrPfix(mn, mn.Data44, mn.Secn44 == 1 ? "0306_44AD" : "0306_44AF");
					}
					SetIdCtrPfix(mn, mn.Data44AE, "0306_44AE");
					SetIdCtrPfix(mn, mn.Addn44, "0307_Addn44");
					SetIdCtrPfix(mn, mn.Dedn44, "0308_Dedn44");
					// Dpr_Ctr restarts at 1 for each record and Dpr_SCtr restarts at 1 for each
					// depreciation main; for example, the second main's third detail gets Dpr_Ctr
					// 2 and Dpr_SCtr 3.
					int dprCtr = 0;
					if (mn.DprMn != null && mn.DprMn.Length > 0) {
						foreach (Anx_Bp_Dpr_Mn dMn in mn.DprMn) {
							dMn.Cust_Id = mn.Cust_Id;
							dMn.Co_Ctr = mn.Co_Ctr;
							dMn.Dpr_Ctr = ++dprCtr;
							int dpr_SCtr = 0;
							foreach (Anx_Bp_Dpr_Othr dOthr in dMn.IndvdlDprAddtns) {
								dOthr.Cust_Id = mn.Cust_Id;
								dOthr.Co_Ctr = mn.Co_Ctr;
								dOthr.Dpr_Ctr = dMn.Dpr_Ctr;
								dOthr.Dpr_SCtr = ++dpr_SCtr;
							}
						}
					}
				}
			}
			// Runs even when BpsMn is null, so the notes always get the customer id and the BP
			// module name.
			this.AnxNotes.Cust_Id = pCustId;
			this.AnxNotes.Module = eModules.BP.ToString();
		}
		/// <summary>
		/// Stamps each row with the record's keys and the given code, numbering P_Ctr 1, 2, 3 in
		/// array order; null or empty arrays are skipped.
		/// </summary>
		public void SetIdCtrPfix(Anx_BP_Mn pBpMn, Anx_BP_Othr[] pOthr, string pPFixCd) {
			int pfxCtr = 0;
			if (pOthr != null && pOthr.Length > 0) {
				foreach (Anx_BP_Othr oth in pOthr) {
					oth.Cust_Id = pBpMn.Cust_Id;
					oth.Co_Ctr = pBpMn.Co_Ctr;
					oth.P_Fix_Cd = pPFixCd;
					oth.P_Ctr = ++pfxCtr;
				}
			}
		}
		/// <summary>
		/// Replaces P_Ctr and the descriptions from parameters
		/// </summary>
		/// <param name="pBpMn"></param>
		/// <param name="pOthr"></param>
		/// <param name="pReplPrmDesc"></param>
		public void SetIdCtr(Anx_BP_Mn pBpMn, Anx_BP_Othr[] pOthr, bool pReplPrmDesc) {
			SetIdCtr(pBpMn, pOthr, pReplPrmDesc, true);
		}
		/// <summary>
		/// pReplSubCtr chooses whether P_Ctr is renumbered. Descriptions are always trimmed and are
		/// cleared when HasContent reports none. A description longer than 50 characters is cut to
		/// its first 49, so a 60-character text keeps 49.
		/// </summary>
		public void SetIdCtr(Anx_BP_Mn pBpMn, Anx_BP_Othr[] pOthr, bool pReplPrmDesc, bool pReplSubCtr) {
			int subCtr = 0;
			if (pOthr != null && pOthr.Length > 0) {
				foreach (Anx_BP_Othr oth in pOthr) {
					oth.Cust_Id = pBpMn.Cust_Id;
					oth.Co_Ctr = pBpMn.Co_Ctr;
					if (pReplSubCtr) {
						oth.P_Ctr = ++subCtr;
					}
					if (pReplPrmDesc) {
						// Looks up the master parameter by the row's code and uses its P_Items
						// text as the description.
						Parameter prm = MasterParams.Instance.GetByPFixCd(oth.P_Fix_Cd);
						oth.O_Desc = prm.P_Items;
					}
					string desc = UtilsString.HasContent(oth.O_Desc) ? oth.O_Desc.Trim() : "";
					oth.O_Desc = desc;
					if (desc.Length > 50) {
						oth.O_Desc = desc.Substring(0, 49);
					}
				}
			}
		}
		/// <summary>
		/// Shared by all instances; in this class it only logs unknown codes in AddBpOthers.
		/// </summary>
		static ILog sLogger = LogManager.GetLogger(typeof(BpInfo));
		public bool HasData {
			get {
				return this.BpsMn.Length > 0;
			}
		}
		/// <summary>
		/// Sum of TDS across all records; 0 when BpsMn is empty.
		/// </summary>
		public double Tds {
			get {
				double tds = 0;
				foreach (Anx_BP_Mn mn in this.BpsMn) {
					tds += mn.TDS;
				}
				return tds;
			}
		}
	}
}
