/*
 * Wraps one module's Anx_Fnl_Vals array and offers a Kiy-keyed dictionary over it that is built on
 * first use.
 */
using System;
using System.Collections.Generic;
using cyraVel.Common0708;

namespace cyraVel.Library0708
{
	[Serializable()]
	public class FnlValsInfo
	{
		/// <summary>
		/// Leaves CustId at -1.
		/// </summary>
		public FnlValsInfo(eModules pModule, Anx_Fnl_Vals[] pItems):this(pModule,-1,pItems)
		{
		}
		private eModules mModule = default(eModules);

		public eModules Module
		{
			get { return mModule; }
		}
		private long mCustId = -1;

		public long CustId
		{
			get { return mCustId; }
		}
		private Anx_Fnl_Vals[] mFnlVals = new Anx_Fnl_Vals[] { };

		public Anx_Fnl_Vals[] FinalValues
		{
			get { return mFnlVals; }
		}

		public FnlValsInfo(eModules pModule, long pCustId, Anx_Fnl_Vals[] pItems)
		{
			mModule = pModule;
			mCustId = pCustId;
			mFnlVals = pItems;
		}

		private Dictionary<string,Anx_Fnl_Vals> mdicFnlVals;

		public Dictionary<string, Anx_Fnl_Vals> DicFnlVals
		{
			// Built from mFnlVals on the first read and reused after that, so it reflects the
			// array as it was at that moment; a repeated Kiy keeps the later entry.
			get { 
				if (mdicFnlVals==null)
				{
					mdicFnlVals = new Dictionary<string, Anx_Fnl_Vals>();
					foreach(Anx_Fnl_Vals lEach in mFnlVals)
					{
						mdicFnlVals[lEach.Kiy] = lEach;
					}
				}
				return mdicFnlVals; 
			}
		}
	}
}
