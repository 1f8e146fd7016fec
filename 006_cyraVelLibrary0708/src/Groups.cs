/*
 * Keeps Mst_Cly_Group records in a bindable list and finds one by its code, returning null when
 * the code is absent.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace cyraVel.Library0708
{
	#region Groups Collection

	public class Groups : BindingList<Mst_Cly_Group>
	{
		public Mst_Cly_Group this[string pGrp_Code]
		{
			get
			{
				Mst_Cly_Group grp = null;
				if(pGrp_Code != null)
				{
					foreach(Mst_Cly_Group dataRow in this)
					{
						// The match is case-sensitive, and the first matching group wins if codes
						// repeat.
						if(pGrp_Code.Equals(dataRow.Grp_Code))
						{
							grp = dataRow;
							break;
						}
					}
				}
				return grp;
			}
		}

	}

	#endregion
}
