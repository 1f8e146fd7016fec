/*
 * Serializable bundle of sessions together with the staff, client and login records needed to show
 * them. Every array starts empty rather than null.
 */
using System;
using System.Resources;

using cyraVel.Common0708;
using abstraction;
using abstraction.tattva.winforms;
using System.Windows.Forms;
using cyraVel.Library0708;

namespace cyraVel.Library0708
{
   [System.Serializable]
   public class SessionInfo
   {
	   public Session[] Sessions = new Session[0];
	   public Mst_Staff[] Staffs = new Mst_Staff[0];
	   public Mst_Cly_Off[] Clients = new Mst_Cly_Off[0];
      public LoginInfo[] LoginInfos = new LoginInfo[0];
   }
}
