/*
 * Computes NSC interest from the master slabs with a fixed category prefix. It keeps the slabs
 * that start on or before the item's date and sorts them by counter. It then picks one slab by a
 * counter built from the slab count and the item's age, and applies that slab's rate as a
 * percentage.
 */
namespace cyraVel.Library0708 {
	using System;
	using cyraVel.Common0708;
	using log4net;

	public class ParamSlabNsc : ParamSlabCollection {
		
		private static ILog sLogger = LogManager.GetLogger(typeof(ParamSlabNsc));

		public ParamSlabNsc() {
			AddRange(ParamSlabMaster.Instance["052NSCAcc"]);
		}

		public double Interest(Anx_Ifos_Mn pNscItem) {
			double lRet = 0;
			// For a date in January to March this is SYr minus the year; from April onwards it is
			// one less.
			int lDiff = Constants.SYr - pNscItem.Os_Date.Year - (pNscItem.Os_Date.Month < 4 ? 0 : 1);
			ParamSlabCollection lCollAccToBillDate = FilterByDate(pNscItem.Os_Date);
			sLogger.Debug("applicable slabs count: " + lCollAccToBillDate.Count);
			sLogger.Debug("diff: " + lDiff);
			if (lCollAccToBillDate.Count > 0) {
				// Uses integer division, so 12 slabs with lDiff 2 give 120/6 + 2 = 22; if no slab
				// carries that counter, the interest stays 0.
				int lCounter = (10 * lCollAccToBillDate.Count)/6 + lDiff;
				sLogger.Debug("counter: " + lCounter);
				ParamSlab lSlab = lCollAccToBillDate.FindByCategoryCounter(lCounter);
				if (lSlab != null) {
					sLogger.Debug("found nsc slab int rate: " + lSlab.DblValue);
					// DblValue is read as a percent, so an amount of 1000 at 8 gives 80.
					lRet = pNscItem.Os_Nsc_Amt * lSlab.DblValue / 100;
				}
			}
			return lRet;
		}

		private ParamSlabCollection FilterByDate(DateTime pNscItemDate) {
			ParamSlabCollection lRet = new ParamSlabCollection();
			DateTime lDateFrom;
			foreach (ParamSlab l in this) {
				// The tax code is parsed as the date from which the slab applies.
				lDateFrom = UtilsDate.StringToDate(l.Tax_Code);
				if (lDateFrom <= pNscItemDate) {
					lRet.Add(l);
				}
			}
			lRet.SortByCategoryCounter();
			return lRet;
		}
	}
}
