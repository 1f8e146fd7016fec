using System;

using log4net;

using cyraVel.Common0708;

namespace cyraVel.Library0708 {
	/// <summary>
	/// Holds the unabsorbed loss rows of one return as they come out of the loss form.
	/// </summary>
	[Serializable]
	public class UalInfo {
		static ILog sLogger = LogManager.GetLogger( typeof( UalInfo ) );

		public Anx_UAL_Mn[]			UalMn 			= new Anx_UAL_Mn[0];

		/// <summary>
		/// Stamps every row with the same customer id so they save under one owner; an empty array
		/// leaves nothing to change.
		/// </summary>
		public void SetCustId_AssYr( long pCustId ) {
			foreach( Anx_UAL_Mn lMn in UalMn ) {
				lMn.Cust_Id			= pCustId;
			}
		}

		public bool HasData {
			get {
				bool lRetVal	= UalMn.Length > 0;
				// not checking equality as data could be partially filled and brought out of the form
				return lRetVal;
			}
		}

	}
}
