/*
 * Holds the state of one logged-in staff member: the staff record, the login time, the last
 * command time, locked modules, the license, the selected customer and a pending count. The
 * constructor stamps the login time once. The session key is read from that same timestamp, so it
 * stays fixed for the life of the object.
 */
using System;

using cyraVel.Common0708;

namespace cyraVel.Library0708 {
	/// <summary>
	/// Summary description for LoginInfo.
	/// </summary>
	[Serializable]
	public class LoginInfo {
		
		private DateTime	mLoginTime;
		private Mst_Staff	mStaff;
		private long 		mLastCommand;
		private LicensedClient mLicense;
		private int mPendingCount;

		public LoginInfo(Mst_Staff pStaff) {
			mStaff 	= pStaff;
			mLoginTime	= DateTime.Now;
			// Seeds the last-command ticks from the login time, so until the setter is used
			// LastCommand equals SessionKey.
			mLastCommand = mLoginTime.Ticks;
		}

		public long SessionKey {
			get { return mLoginTime.Ticks; }
		}

		public DateTime LoginTime {
			get { return mLoginTime;}
		}
		
		public Mst_Staff Staff {
			get { return mStaff; }
		}

		public string Staff_Name { 
			// The staff record passed to the constructor is dereferenced here without a null
			// check.
			get { return mStaff.Staff_Nm;}
		}

		private Common0708.eModules[] mLockedModules = new Common0708.eModules[0];

		public Common0708.eModules[] LockedModules { 
			get { return mLockedModules; }
			set { mLockedModules = value;}
		}

		/// <summary>
		/// Joins module names with commas and no spaces, so modules A and B give "A,B"; a null or
		/// empty array gives an empty string.
		/// </summary>
		public string  LockedModulesString {
			get { 
				System.Text.StringBuilder lRet = new System.Text.StringBuilder();
				if (mLockedModules != null && mLockedModules.Length> 0) {
					lRet.Append(mLockedModules[0].ToString());
					for (int i = 1; i< mLockedModules.Length; i++) {
						lRet.Append("," + mLockedModules[i].ToString());
					}
				}
				return lRet.ToString();
			}
		}

		public LicensedClient License {
			get { return mLicense; }
			set { mLicense = value;}
		}

		public long LastCommand {
			get {return mLastCommand;}
			set { mLastCommand = value;}
		}

		/// <summary>
		/// Stays -1 until a customer id is assigned.
		/// </summary>
		private long mCustId = -1;
		public long CustId {
			get { return mCustId;}
			set { mCustId = value;}
		}

		private string mCustNm = string.Empty;
		public string CustNm {
			get { return mCustNm;}
			set { mCustNm = value;}
		}

		public int PendingCount {
			get { return mPendingCount;}
			set { mPendingCount = value;}
		}
	}
}
