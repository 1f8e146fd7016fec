/*
 * Holds a list of Session rows and derives figures from it: the span between the earliest and
 * latest times, and the distinct modules, staff ids, customer ids and session keys. Every filter
 * builds a new SessionColl that shares the same Session objects. The two sort methods reorder the
 * list in place.
 */
using System;
using System.Collections.Generic;

namespace cyraVel.Library0708
{
	public class SessionColl : List<Session>
	{
		/// <summary>
		/// Measures the span from the earliest to the latest Tyme, not a sum of session lengths.
		/// For example, ticks 100, 400 and 250 give 300 ticks. An empty list or a single session
		/// gives zero.
		/// </summary>
		public TimeSpan TimeSpent
		{
			get
			{
				TimeSpan timeSpent = new TimeSpan(0);
				if(this.Count>0)
				{
					long maxTym = this[0].Tyme;
					long minTym = this[0].Tyme;
					foreach(Session ssn in this)
					{
						maxTym = Math.Max(maxTym,ssn.Tyme);
						minTym = Math.Min(minTym,ssn.Tyme);
					}
					timeSpent = new TimeSpan(maxTym - minTym);
				}
				return timeSpent;
			}
		}
		/// <summary>
		/// Distinct values in first-seen order. The Contains check makes this quadratic in the
		/// number of sessions, as in the other distinct lists below.
		/// </summary>
		public string[] AllModules
		{
			get
			{
				List<string> modules = new List<string>();
				foreach(Session ssn in this)
				{
					if(!modules.Contains(ssn.Module))
					{
						modules.Add(ssn.Module);
					}
				}
				return modules.ToArray();
			}
		}

		public long[] AllUsers
		{
			get
			{
				List<long> users = new List<long>();
				foreach(Session ssn in this)
				{
					if(!users.Contains(ssn.Staff_Id))
					{
						users.Add(ssn.Staff_Id);
					}
				}
				return users.ToArray();
			}
		}
		/// <summary>
		/// Distinct Cust_Id values. This includes -1 if any session has no customer.
		/// </summary>
		public long[] AllFiles
		{
			get
			{
				List<long> files = new List<long>();
				foreach(Session ssn in this)
				{
					if(!files.Contains(ssn.Cust_Id))
					{
						files.Add(ssn.Cust_Id);
					}
				}
				return files.ToArray();
			}
		}
		public long[] SessionKeys
		{
			get
			{
				List<long> sessionKeys = new List<long>();
				foreach(Session ssn in this)
				{
					if(!sessionKeys.Contains(ssn.Ssn_Key))
					{
						sessionKeys.Add(ssn.Ssn_Key);
					}
				}
				return sessionKeys.ToArray();
			}
		}
		/// <summary>
		/// All four conditions must hold. The time bounds are inclusive raw ticks, and a -1 id
		/// matches only sessions whose id is also -1.
		/// </summary>
		public SessionColl this[long pStaffId, long pCustId, long pFrom, long pTo]
		{
			get
			{
				SessionColl ssnColl = new SessionColl();
				foreach(Session ssn in this)
				{
					if(ssn.Tyme>=pFrom && 
						ssn.Tyme<=pTo &&
						ssn.Staff_Id == pStaffId && 
						ssn.Cust_Id == pCustId
						)
					{
						ssnColl.Add(ssn);
					}
				}
				return ssnColl;
			}
		}
		/// <summary>
		/// Converts the bounds to ticks, the form Tyme is stored in. Both ends are inclusive, so a
		/// pTo at midnight excludes later sessions on that day.
		/// </summary>
		public SessionColl Filter(DateTime pFrom, DateTime pTo)
		{
			long from = pFrom.Ticks;
			long to = pTo.Ticks;
			SessionColl ssnColl = new SessionColl();
			foreach(Session ssn in this)
			{
				if(ssn.Tyme >=from && ssn.Tyme <= to)
				{
					ssnColl.Add(ssn);
				}
			}
			return ssnColl;
		}
		public SessionColl FilterByStaffId(long pStaffId)
		{
			SessionColl ssnColl = new SessionColl();
			foreach(Session ssn in this)
			{
				if(ssn.Staff_Id == pStaffId)
				{
					ssnColl.Add(ssn);
				}
			}
			return ssnColl;
		}
		public SessionColl FilterByCustId(long pCustId)
		{
			SessionColl ssnColl = new SessionColl();
			foreach(Session ssn in this)
			{
				if(ssn.Cust_Id == pCustId)
				{
					ssnColl.Add(ssn);
				}
			}
			return ssnColl;
		}
		public SessionColl FilterBySessionKey(long pSsnKey)
		{
			SessionColl ssnColl = new SessionColl();
			foreach(Session ssn in this)
			{
				if(ssn.Ssn_Key == pSsnKey)
				{
					ssnColl.Add(ssn);
				}
			}
			return ssnColl;
		}
		/// <summary>
		/// object.Equals accepts a null pModule or a null Module without throwing. The comparison
		/// is case-sensitive.
		/// </summary>
		public SessionColl FilterByModule(string pModule)
		{
			SessionColl ssnColl = new SessionColl();
			foreach(Session ssn in this)
			{
				if(object.Equals(pModule, ssn.Module))
				{
					ssnColl.Add(ssn);
				}
			}
			return ssnColl;
		}

		/// <summary>
		/// Sorts in place by staff id, and then by time within each staff member.
		/// </summary>
		public void SortByUserId()
		{
			this.Sort(SortByUserId);
		}
		private int SortByUserId(Session pFirst, Session pSecond)
		{
			int retValue;
			retValue = pFirst.Staff_Id.CompareTo(pSecond.Staff_Id);
			if(retValue == 0)
			{
				retValue = pFirst.Tyme.CompareTo(pSecond.Tyme);
			}
			return retValue;
		}
      /// <summary>
      /// Sorts in place by customer id, and then by time within each customer.
      /// </summary>
      public void SortByCustId()
      {
         this.Sort(SortByCustId);
      }
      private int SortByCustId(Session pFirst, Session pSecond)
      {
         int retValue;
         retValue = pFirst.Cust_Id.CompareTo(pSecond.Cust_Id);
         if(retValue == 0)
         {
            retValue = pFirst.Tyme.CompareTo(pSecond.Tyme);
         }
         return retValue;
      }

	}
}
