/*
 * Holds a serializable array of Fa_Cly_Misc records and stamps every record with a given customer
 * id and year.
 */
using System;

using sellaVex.Library;
using cyraVel.Library0708;
using log4net;

using abstraction.tattva.sql.mysql5;
using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.csv;

namespace cs_Fa.Library0708
{
	[Serializable]
	public class FaMiscInfo
	{
		public Fa_Cly_Misc[] FaClyMisc = new Fa_Cly_Misc[0];

		public void SetCustId(long pCustId, int pYear)
		{
			foreach (Fa_Cly_Misc misc in FaClyMisc)
			{
				misc.Cust_Id = pCustId;
				misc.Year_CN = pYear;
			}
		}
	}
}
