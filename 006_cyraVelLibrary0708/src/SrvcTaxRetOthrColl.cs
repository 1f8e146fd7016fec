/*
 * Holds a list of SrvcTax_Ret_Othr entries that can be cut down to one half-year and ordered by
 * Ctr, treating Ctr as a month number.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;

using cyraVel.Library;

namespace cyraVel.Library0708
	{
	public class SrvcTaxRetOthrColl : List<SrvcTax_Ret_Othr> 
		{
		public SrvcTaxRetOthrColl() : base()
			{
			}
		public SrvcTaxRetOthrColl(IEnumerable<SrvcTax_Ret_Othr>
											pItems) : base(pItems)
			{
			}
		public void PickHalfYear(bool pFirstHalf)
 		  	{
			int lFirstMonth = 1; int lSecondMonth = 6;
			if (!pFirstHalf)	{	lFirstMonth = 7;	lSecondMonth = 12;	}
			// Loops over a copy so Remove can change the list during the loop; with pFirstHalf
			// false, only Ctr 7 to 12 stay.
			foreach ( SrvcTax_Ret_Othr item in ToArray() )
				{
				if (item.Ctr<lFirstMonth || item.Ctr >lSecondMonth)	Remove(item);
				}
			}
		public void SortByMonth()
			{
			Sort(SortByMonth);
			}
		private int SortByMonth(SrvcTax_Ret_Othr lFirst,
											SrvcTax_Ret_Othr lSecond)
			{
			return lFirst.Ctr.CompareTo(lSecond.Ctr);
			}
		}
	}
