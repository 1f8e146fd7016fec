using System;
using System.Collections.Generic;

namespace cyraVel.Library0708
{
	/// <summary>
	/// The accounts figures of one client for one year (Year_CN): balance sheet, profit and loss
	/// and other information rows (Anx_ItFa, split by their P_Fix_Cd prefix) and the quantity
	/// details (Anx_ItFaQd, split by Module into trading goods, raw materials and finished goods).
	/// </summary>
	[Serializable]
	public class ItFaInfo
	{
		private int mYear_CN = 1;
		public int Year_CN
		{
			get { return mYear_CN; }
		}

		public ItFaInfo(int pYear_CN)
		{
			mYear_CN = pYear_CN;
		}

		public Anx_ItFa[] FaBs = new Anx_ItFa[0];
		public Anx_ItFa[] FaPl = new Anx_ItFa[0];
		public Anx_ItFa[] FaOi = new Anx_ItFa[0];
		/// <summary>
		/// Quantity rows of no known QdTypes module.
		/// </summary>
		public Anx_ItFaQd[] FaQd = new Anx_ItFaQd[0];
		public Anx_ItFaQd[] FaQdTrdg = new Anx_ItFaQd[0];
		public Anx_ItFaQd[] FaQdRm = new Anx_ItFaQd[0];
		public Anx_ItFaQd[] FaQdFg = new Anx_ItFaQd[0];

		/// <summary>
		/// Splits the rows by the "ItBs", "ItPl" and "ItOi" prefixes of P_Fix_Cd.
		/// </summary>
		public void SplitItFaModules(Anx_ItFa[] pItems)
		{
			List<Anx_ItFa> lBs = new List<Anx_ItFa>();
			List<Anx_ItFa> lPl = new List<Anx_ItFa>();
			List<Anx_ItFa> lOi = new List<Anx_ItFa>();
			foreach (Anx_ItFa lItem in pItems)
			{
				if (lItem.P_Fix_Cd.StartsWith(Parameter.pcItBsPrefix))
					lBs.Add(lItem);
				else if (lItem.P_Fix_Cd.StartsWith(Parameter.pcItPlPrefix))
					lPl.Add(lItem);
				else if (lItem.P_Fix_Cd.StartsWith(Parameter.pcItOiPrefix))
					lOi.Add(lItem);
			}
			FaBs = lBs.ToArray();
			FaPl = lPl.ToArray();
			FaOi = lOi.ToArray();
		}

		/// <summary>
		/// Splits the quantity rows by Module (QdTypes).
		/// </summary>
		public void SplitIt_Qd(Anx_ItFaQd[] pItems)
		{
			List<Anx_ItFaQd> lQd = new List<Anx_ItFaQd>();
			List<Anx_ItFaQd> lTrdg = new List<Anx_ItFaQd>();
			List<Anx_ItFaQd> lRm = new List<Anx_ItFaQd>();
			List<Anx_ItFaQd> lFg = new List<Anx_ItFaQd>();
			foreach (Anx_ItFaQd lItem in pItems)
			{
				switch (lItem.Module)
				{
					case QdTypes.Trdg: lTrdg.Add(lItem); break;
					case QdTypes.RawMat: lRm.Add(lItem); break;
					case QdTypes.FGoods: lFg.Add(lItem); break;
					default: lQd.Add(lItem); break;
				}
			}
			FaQd = lQd.ToArray();
			FaQdTrdg = lTrdg.ToArray();
			FaQdRm = lRm.ToArray();
			FaQdFg = lFg.ToArray();
		}

		/// <summary>
		/// Stamps the customer and year on every row before saving, and numbers the quantity rows
		/// of each module from 1.
		/// </summary>
		public void SetDefaults(long pCustId)
		{
			foreach (Anx_ItFa[] lItems in new Anx_ItFa[][] { FaBs, FaPl, FaOi })
			{
				foreach (Anx_ItFa lItem in lItems)
				{
					lItem.Cust_Id = pCustId;
					lItem.Year_CN = Year_CN;
				}
			}
			SetQdDefaults(pCustId, FaQd, -1);
			SetQdDefaults(pCustId, FaQdTrdg, QdTypes.Trdg);
			SetQdDefaults(pCustId, FaQdRm, QdTypes.RawMat);
			SetQdDefaults(pCustId, FaQdFg, QdTypes.FGoods);
		}

		private void SetQdDefaults(long pCustId, Anx_ItFaQd[] pItems, int pModule)
		{
			if (pItems == null)
				return;
			int lCtr = 1;
			foreach (Anx_ItFaQd lItem in pItems)
			{
				lItem.Cust_Id = pCustId;
				lItem.Year_CN = Year_CN;
				if (pModule > 0)
				{
					lItem.Module = pModule;
					lItem.Fa_Ctr = lCtr++;
				}
			}
		}
	}
}
