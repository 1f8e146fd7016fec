/*
 * For each parameter, sums the amounts of all list objects sharing its fixed code and stores the
 * total as its amount.
 */
using System.Collections;
using cyraVel.Common0708;

namespace cyraVel.Library0708
{
	public partial class Parameter : iParameterObject
	{
		public static void SetAmounts(Parameter[] pParams, IList pParamObjs)
		{
			double lAmount;

			foreach (Parameter lParameter in pParams)
			{
				// Reset per parameter, so a parameter with no match ends with 0.
				lAmount = 0.00;

				foreach (iParameterObject lRemun in pParamObjs)
				{
					if (lParameter.P_Fix_Cd.Equals(lRemun.P_Fix_Cd))
					{
						lAmount += lRemun.P_Amount;
					}
				}

				lParameter.P_Amount = lAmount;
			}
		}
	}
}
