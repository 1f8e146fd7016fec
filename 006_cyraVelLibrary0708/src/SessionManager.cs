using System;
using System.Collections.Generic;
using System.Threading;
using cyraVel.Common0708;

namespace cyraVel.Library0708
{
	/// <summary>
	/// Manages user sessions. Enables us to get a list of currently loaded users.
	/// </summary>
	[Serializable]
	public class SessionManager : List<LoginInfo>
	{
	
		#region Private Fields ----------------------------------------------------
		
		/// <summary>
		/// Every recorded action is sent through this server, so it must not be null before any
		/// session work happens.
		/// </summary>
		private iEnterpriseRemoteServer mRemoteServer;
		
		#endregion

		#region Constructor -------------------------------------------------------

		public SessionManager(iEnterpriseRemoteServer pErs)
		{
			mRemoteServer = pErs;
		}

		/// <summary>
		/// Creates a new user session. Called when a client logs in.
		/// </summary>
		/// <returns></returns>
		public LoginInfo NewSession(Mst_Staff pStaff)
		{
			
			// The session is added before the login is recorded, so it is already listed when the
			// log entry is written.
			LoginInfo ls = new LoginInfo(pStaff);
			this.Add(ls);
			RecordUserAction(ls, "0 Login", true, false);
			return ls;
		}
		
		public bool isFileOpened(long pCustId)
		{
			bool returnVal = false;
			// Returns true when any session has this customer open, including the caller's own
			// session.
			foreach (LoginInfo xRecord in this)
			{
				if( xRecord.CustId == pCustId)
				{
					returnVal = true;
					break;
				}
			}
			return returnVal;
		}
		
		#endregion

		#region Overridden Members ------------------------------------------------

		/// <summary>
		/// Linear search by session key. It returns null when the key is not found, and callers
		/// depend on that null instead of an exception.
		/// </summary>
		public LoginInfo this[long sk]
		{
			get
			{
				foreach (var li in this)
				{
					if (li.SessionKey == sk)
						return li;
				}
				return null;
			}
		}

		public void KillSessionBySessionKey(long sessionKey)
		{
			DropSession(sessionKey, "Session Killed");
		}

		public void KillExtraUserSessions(long pSsnKey)
		{
			LoginInfo lli = this[pSsnKey];
			if (lli == null)
				return;
			// Iterates over a snapshot because killing a session removes it from this list while
			// the loop runs.
			foreach (LoginInfo li in this.ToArray())
			{
				// Keeps the given session and drops every other session of the same staff member.
				if (li.Staff.Staff_Id == lli.Staff.Staff_Id && li.SessionKey != lli.SessionKey)
				{
					KillSessionBySessionKey(li.SessionKey);
				}
			}
		}
		
		
		public void KillSessionByStaffId(long pStaffId)
		{
			// The matches are collected first, because removing items while enumerating this list
			// would throw.
			List<LoginInfo> lLoginList = new List<LoginInfo>();			
			foreach (var li in this)
			{
				if (li.Staff.Staff_Id == pStaffId)
				{
					lLoginList.Add(li);
				}
			}
			foreach (LoginInfo li in lLoginList)
			{
				KillSessionBySessionKey(li.SessionKey);
			}
		}
		
		public void KillAllSessionsExceptAdmin()
		{
			List<LoginInfo> lLoginList = new List<LoginInfo>();			
			foreach (var li in this)
			{
				// Staff id 1 is the seeded administrator, and its sessions are never dropped here.
				if (li.Staff.Staff_Id != 1)
				{
					lLoginList.Add(li);
				}
			}
			foreach (LoginInfo li in lLoginList)
			{
				DropSession(li,"KILL ALL SESSIONS");
			}
		}

		/// <summary>
		/// Clears a session and all its locks.
		/// </summary>
		/// <param name="sessionKey"></param>
		public void DropSession(long sessionKey, string action)
		{
			LoginInfo li = this[sessionKey];
			if (li != null)
			{
				DropSession(li, action);
			}
		}

		private void DropSession(LoginInfo pLoginInfo, string pAction)
		{
			// The drop is logged before the session is removed, while its details can still be
			// read.
			RecordUserAction(pLoginInfo, pAction, true, true);
			this.Remove(pLoginInfo);
		}

		public bool isSessionValid(long sessionKey)
		{
			return (this[sessionKey] != null);
		}


		/// <summary>
		/// Locks modules for a session.
		/// </summary>
		/// <param name="sessionKey">Session Key.</param>
		/// <param name="mod">Array of modules to lock.</param>
		public void LockModule(long sessionKey, long pCustId, eModules[] mod)
		{
			// Checks every other session against the requested modules. Shared modules never
			// block.
			bool bModuleInUse = false;
			LoginInfo slf = null;
			// Builds a listing of all session keys. The text is not used by the shown code.
			string s = "SESSION HAS EXPIRED ERROR WILL OCCUR";
			s += "\nArg: " + sessionKey;
			foreach (LoginInfo li in this)
			{
				s = s + "\n" + li.Staff.Staff_Cd + ": " + li.SessionKey;
				if (li.SessionKey == sessionKey)
				{
					slf = li;
				}
				foreach (eModules l in mod)
				{
					if (li.SessionKey != sessionKey && li.CustId == pCustId && !IsSharedModule(l))
					{// If this module is being used by another session.
						foreach (eModules locMod in li.LockedModules)
						{
							if (locMod.Equals(l)) bModuleInUse = true;
						}
					}
				}
			}
			// The lock conflict is checked before the session is checked, so an expired session
			// that conflicts gets ModuleLockedException.
			if (bModuleInUse)
			{
				throw new ModuleLockedException();
			}
			else if (slf == null)
			{
				throw new InvalidSessionException();
			}
			// Replaces the session's earlier locks instead of adding to them.
			slf.LockedModules = mod;
			slf.CustId = pCustId;
			RecordUserAction(slf, "0 Module Locked", true, true);
		}
		
		private bool IsSharedModule(eModules mod)
		{
			bool returnVal = false;
			switch(mod)
			{
				case eModules.Mst_SupplierCustomer :
				case eModules.Prd_Group :
				case eModules.Mst_Stock_Item :
				case eModules.Mst_Godown :
					returnVal = true;break;
			}
			return returnVal;
		}

		/// <summary>
		/// Unlocks modules for a session key.
		/// </summary>
		/// <param name="sessionKey"></param>
		public void UnlockModule(long sessionKey)
		{
			LoginInfo li = this[sessionKey];
			if (li != null)
			{
				li.LockedModules = new eModules[0];
				// -1 means no open file, so isFileOpened no longer matches this session.
				li.CustId = -1;
				RecordUserAction(li, "0 Module Released", true, true);
			}
		}

		/// <summary>
		/// Logs user actions to the database.
		/// </summary>
		/// <param name="sessionKey"></param>
		/// <param name="action"></param>
		public void RecordUserAction(long sessionKey, string action)
		{
			// Log actions to the database.
			RecordUserAction(this[sessionKey], action, false, true);
		}

		/// <summary>
		/// Logs a user action, regardless of elapsed time.
		/// </summary>
		/// <param name="sessionKey"></param>
		/// <param name="action"></param>
		public void RecordUserAction(long sessionKey, string action, bool force)
		{
			// This forces the database to log the action, regardless of how long
			// it has been since the last user action
			RecordUserAction(this[sessionKey], action, force, false);
		}

		private void RecordUserAction(
				LoginInfo us, string action, 
				bool force, bool update)
		{
			DateTime lEntryTime = DateTime.Now;
	 		long ticks = lEntryTime.Ticks;
			TimeSpan d = new TimeSpan(ticks - us.LastCommand);

			// Sleeps 1 ms and measures again, so that two actions are not logged with the same
			// tick.
			if (force || d.Ticks == 0)
			{// Won't allow immediate events.
				Thread.Sleep(1);
				ticks = DateTime.Now.Ticks;d = new TimeSpan(ticks - us.LastCommand);
			}

			// Without force, nothing is logged unless time has moved forward since the last
			// command. With update=false the timestamp is left unchanged.
			if (d.Ticks > 0 || force)
			{//Record the fact.
				// The timestamp is set before LoadSession because Tyme copies LastCommand.
				if (update)
					us.LastCommand = ticks;
				Session s = new Session();
				LoadSession(us, s, action);
				
				mRemoteServer.SessionSave(us.SessionKey, s);
				
			}
		}

		/// <summary>
		/// Creates a session object from huge list of parameters. 
		/// Idea is to send the session across serializable/non-serializable domains.
		/// </summary>
		private static void LoadSession(LoginInfo us, Session ss, string action)
		{
			ss.Ssn_Key = us.SessionKey;
			ss.Tyme = us.LastCommand;
			ss.Staff_Id = us.Staff.Staff_Id;
			ss.Cust_Id = us.CustId;
			ss.Module = us.LockedModulesString;
			ss.Action = action;
		}

		#endregion
	}
}
