using System;
using System.Windows.Forms;

namespace cyraVel.EnterpriseGUI0708 {

	/// <summary>Start of the server manager: shows FrmEntSrvrMgr.</summary>
	internal static class Program {
		[STAThread]
		private static void Main() {
			Application.Run(new FrmEntSrvrMgr());
		}
	}
}
