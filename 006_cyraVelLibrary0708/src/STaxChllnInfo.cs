/*
 * Holds a customer's service-tax challans and particulars, and stamps each challan with customer,
 * a fixed code and a counter.
 */
using System;
using cyraVel.Common0708;

namespace cyraVel.Library0708
{
	[ Serializable ]
	public class STaxChllnInfo
	{
		public void SetCustId_Ctr( long pCustId )
		{
			int defaultCtrVal = 1;
			foreach ( SrvcTax_Chlln chln in STxChln )
			{
				chln.Cust_Id = pCustId;
				chln.P_Fix_Cd = "09Chln_STaxCur";
				// Counters run 1, 2, 3 in array order.
				chln.Ctr = defaultCtrVal++;
			}
		}

		public SrvcTax_Chlln[] STxChln = new SrvcTax_Chlln[ 0 ];
		public Mst_Partic[] MasterParticNotes = new Mst_Partic[ 0 ];
	}
}
