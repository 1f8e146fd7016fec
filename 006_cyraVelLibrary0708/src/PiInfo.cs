/*
 * Collects main items into three arrays and links each main item to its addition and deduction
 * lines. SetAD_AE_AF splits the main items by PI_Modu. SetAddnDedn then reads those arrays, so it
 * must run after SetAD_AE_AF; it matches each other-item to its main item on the pair of PI_Ctr
 * and PI_Modu. SetCustIdCtr later renumbers every main item and rewrites each child's keys to
 * match its parent, and also sets the customer and module on AnxNotes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using cyraVel.Common0708;
using log4net;

namespace cyraVel.Library0708
{
	[Serializable]
	public class PiInfo
	{
		/// <summary>
		/// Used only to warn about lines whose main item cannot be found.
		/// </summary>
		static ILog sLogger = LogManager.GetLogger(typeof(PiInfo));

		/// <summary>
		/// The arrays start empty, so HasData and the loops below work before anything is loaded.
		/// </summary>
		public Anx_Bp_Pi_Mn[] MnItems_44AD = new Anx_Bp_Pi_Mn[0];
		public Anx_Bp_Pi_Mn[] MnItems_44AE = new Anx_Bp_Pi_Mn[0];
		public Anx_Bp_Pi_Mn[] MnItems_44AF = new Anx_Bp_Pi_Mn[0];
		
		public Anx_Notes AnxNotes = new Anx_Notes();
		public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
		public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];

		/// <summary>
		/// Replaces all three arrays. PI_Modu 1 goes to AD and 2 goes to AE; any other value, such
		/// as 0 or 7, goes to AF.
		/// </summary>
		public void SetAD_AE_AF(Anx_Bp_Pi_Mn[] pMainItems)
		{
			List<Anx_Bp_Pi_Mn> lItemsAD = new List<Anx_Bp_Pi_Mn>();
			List<Anx_Bp_Pi_Mn> lItemsAE = new List<Anx_Bp_Pi_Mn>();
			List<Anx_Bp_Pi_Mn> lItemsAF = new List<Anx_Bp_Pi_Mn>();
			foreach (Anx_Bp_Pi_Mn lItem in pMainItems)
			{
				switch (lItem.PI_Modu)
				{
					case 1:
						lItemsAD.Add(lItem);
						break;
					case 2:
						lItemsAE.Add(lItem);
						break;
					default:
						lItemsAF.Add(lItem);
						break;
				}
			}

			MnItems_44AD = lItemsAD.ToArray();
			MnItems_44AE = lItemsAE.ToArray();
			MnItems_44AF = lItemsAF.ToArray();
		}

		/// <summary>
		/// Does nothing for a null or empty input, so the main items keep whatever IndividualAddns
		/// and IndividualDedns they already had.
		/// </summary>
		public void SetAddnDedn(Anx_Bp_Pi_Othr[] pOtherItems)
		{
			if (null != pOtherItems && pOtherItems.Length > 0)
			{
				// Setting up the dictionaries
				Dictionary<PiMainItemClassifier, Anx_Bp_Pi_Mn> lMains = new Dictionary<PiMainItemClassifier, Anx_Bp_Pi_Mn>();
				Dictionary<Anx_Bp_Pi_Mn, List<Anx_Bp_Pi_Othr>> lMainAddns = new Dictionary<Anx_Bp_Pi_Mn, List<Anx_Bp_Pi_Othr>>();
				Dictionary<Anx_Bp_Pi_Mn, List<Anx_Bp_Pi_Othr>> lMainDedns = new Dictionary<Anx_Bp_Pi_Mn, List<Anx_Bp_Pi_Othr>>();

				// If two main items share PI_Ctr and PI_Modu, the later one replaces the earlier
				// in lMains, and only that later one receives children below.
				foreach (Anx_Bp_Pi_Mn lMain in MnItems_44AD)
				{
					PiMainItemClassifier.Add(lMains, lMain);
					lMainAddns[lMain] = new List<Anx_Bp_Pi_Othr>();
					lMainDedns[lMain] = new List<Anx_Bp_Pi_Othr>();
				}
				foreach (Anx_Bp_Pi_Mn lMain in MnItems_44AE)
				{
					PiMainItemClassifier.Add(lMains, lMain);
					lMainAddns[lMain] = new List<Anx_Bp_Pi_Othr>();
					lMainDedns[lMain] = new List<Anx_Bp_Pi_Othr>();
				}
				foreach (Anx_Bp_Pi_Mn lMain in MnItems_44AF)
				{
					PiMainItemClassifier.Add(lMains, lMain);
					lMainAddns[lMain] = new List<Anx_Bp_Pi_Othr>();
					lMainDedns[lMain] = new List<Anx_Bp_Pi_Othr>();
				}
				
				// Actual setting of addns and dedns to individual main item
				Anx_Bp_Pi_Mn lMatchingMain;
				// Lines with PI_IE 1 become additions and 2 become deductions. Any other PI_IE is
				// dropped without a log, while a line with no matching main item is logged by
				// counter and module.
				foreach (Anx_Bp_Pi_Othr lMainAddnDedn in pOtherItems)
				{
					lMatchingMain = null;
					if (lMains.TryGetValue(new PiMainItemClassifier(lMainAddnDedn), out lMatchingMain))
					{
						switch (lMainAddnDedn.PI_IE)
						{
							case 1:		// addn
								lMainAddns[lMatchingMain].Add(lMainAddnDedn);
								break;
							case 2:		// dedn
								lMainDedns[lMatchingMain].Add(lMainAddnDedn);
								break;
						}
					}
					else
					{
						sLogger.Warn("DID NOT FIND MAIN ITEM FOR: " + lMainAddnDedn.PI_Ctr + ": " + lMainAddnDedn.PI_Modu);
					}
				}

				// Storing actual Addns and Dedns as arrays in the corresponding main items
				foreach (Anx_Bp_Pi_Mn lMain in lMains.Values)
				{
					// The arrays are assigned even when nothing matched, so a main item with no
					// lines ends up with empty arrays.
					lMain.IndividualAddns = lMainAddns[lMain].ToArray();
					lMain.IndividualDedns = lMainDedns[lMain].ToArray();
				}
			}
		}

		/// <summary>
		/// Modules are fixed by array as 1, 2 and 3, so an item that landed in AF with PI_Modu 7 is
		/// rewritten to 3.
		/// </summary>
		public void SetCustIdCtr(long pCustId)
		{
			SetEachMain(pCustId, MnItems_44AD, 1);
			SetEachMain(pCustId, MnItems_44AE, 2);
			SetEachMain(pCustId, MnItems_44AF, 3);

			AnxNotes.Cust_Id = pCustId;
			AnxNotes.Module = eModules.BpPI.ToString();
		}

		/// <summary>
		/// Numbers the main items 1, 2, 3 in array order and copies the main's keys onto its
		/// children. Additions and deductions are each numbered from 1 with PI_IE forced. For
		/// example, main 2 with two additions and one deduction gives additions (2, sub 1) and (2,
		/// sub 2) with IE 1, and a deduction (2, sub 1) with IE 2.
		/// </summary>
		public void SetEachMain(long pCustId, Anx_Bp_Pi_Mn[] pModuItems, int pModule)
		{
			int lMCtr = 1;
			int lSCtr = 1;
			foreach (Anx_Bp_Pi_Mn lMain in pModuItems)
			{
				lMain.Cust_Id = pCustId;
				lMain.PI_Modu = pModule;
				lMain.PI_Ctr = lMCtr++;

				// The counter is reset for each main item and again between additions and
				// deductions, so each list restarts at 1.
				lSCtr = 1;
				foreach (Anx_Bp_Pi_Othr lAddn in lMain.IndividualAddns)
				{
					lAddn.Cust_Id = pCustId;
					lAddn.PI_Modu = pModule;
					lAddn.PI_Ctr = lMain.PI_Ctr;
					lAddn.PI_IE = 1;	// ADDN
					lAddn.PI_SCtr = lSCtr++;
				}
				
				lSCtr = 1;
				foreach (Anx_Bp_Pi_Othr lDedn in lMain.IndividualDedns)
				{
					lDedn.Cust_Id = pCustId;
					lDedn.PI_Modu = pModule;
					lDedn.PI_Ctr = lMain.PI_Ctr;
					lDedn.PI_IE = 2;	// DEDN
					lDedn.PI_SCtr = lSCtr++;
				}
			}

			AnxNotes.Cust_Id = pCustId;
			AnxNotes.Module = eModules.BpPI.ToString();
		}

		/// <summary>
		/// Only main items count; notes and child lines alone do not make this true.
		/// </summary>
		public bool HasData
		{
			get
			{
				return (MnItems_44AD.Length > 0 || MnItems_44AE.Length > 0 || MnItems_44AF.Length > 0);
			}
		}

		/// <summary>
		/// A dictionary key built from a main item's or other-item's counter and module, so
		/// children can find their parent by value.
		/// </summary>
		class PiMainItemClassifier
		{
			public int Counter;
			public int Module;

			public PiMainItemClassifier(Anx_Bp_Pi_Mn lMain)
			{
				Counter = lMain.PI_Ctr;
				Module = lMain.PI_Modu;
			}

			public PiMainItemClassifier(Anx_Bp_Pi_Othr lOther)
			{
				Counter = lOther.PI_Ctr;
				Module = lOther.PI_Modu;
			}

			public static void Add(Dictionary<PiMainItemClassifier, Anx_Bp_Pi_Mn> lMains, Anx_Bp_Pi_Mn lMain)
			{
				lMains[new PiMainItemClassifier(lMain)] = lMain;
			}

			public override bool Equals(object obj)
			{
				bool lResult = false;
				// Equality requires the exact same runtime type, and then equal Counter and Module
				// values.
				if (typeof(PiMainItemClassifier).Equals(obj.GetType()))
				{
					PiMainItemClassifier lOther = (PiMainItemClassifier)obj;
					lResult = (Counter.Equals(lOther.Counter)
						&& Module.Equals(lOther.Module));
				}
				return lResult;
			}

			/// <summary>
			/// The hash comes from a string of the type name, module and counter, such as
			/// "…PiMainItemClassifier:2:5" for module 2 and counter 5. Keys that are equal
			/// therefore build the same string and get the same hash.
			/// </summary>
			public override int GetHashCode()
			{
				StringBuilder lSb = new StringBuilder();
				lSb.Append(typeof(PiMainItemClassifier).FullName);
				lSb.Append(":");
				lSb.Append(Module);
				lSb.Append(":");
				lSb.Append(Counter);

				return lSb.ToString().GetHashCode();
			}
		}
	}
}
