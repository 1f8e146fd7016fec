/*
 * Stores one named amount for a customer, keyed by Cust_Id, Module and Kiy. GetRowsForCustId turns
 * an array of these rows into a Kiy lookup for one customer.
 */
using System;
using System.Collections.Generic;
using log4net;
using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.sql;
using abstraction.tattva.csv;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
	[Serializable()]
	[MysqlTable(typeof(cs0708))] 

	public class Anx_Fnl_Vals : iCustId
	{
		#region iCustId ID Member
		/// <summary>
		/// Marked as a primary-key reference to Mst_Cly_Off with cascading rules; -1 marks a row
		/// not yet tied to a customer.
		/// </summary>
		private long mCust_Id=-1;	
		[Data(20)]
		[MysqlReferenceColumn(typeof(Mst_Cly_Off),ReferenceRule.Cascade,ReferenceRule.Cascade,PrimaryKey=true)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value;}
		}
		#endregion
		#region ITbl Members
		private string mModule="";	
		[Data(5)]
		[MysqlPrimaryKeyColumn(NotNull=true)]
		public string Module
		{
			get { return mModule; }
			set { mModule = value;}
		}
		private string mKiy="";
		/// <summary>
		/// KIY YEAR_UNIQUE HEAD NUMBER UPDATE_SEQ
		/// </summary>
		[Data(25)]
		[MysqlPrimaryKeyColumn(NotNull=true)]
		public string Kiy
		{
			get { return mKiy; }
			set { mKiy = value;}
		}
		#endregion
		/// <summary>
		/// Keeps only the items whose Cust_Id equals pCustId and indexes them by Kiy. Module is not
		/// part of the dictionary key, so when two kept items share a Kiy the later one in pItems
		/// replaces the earlier. If nothing matches, the result is an empty dictionary.
		/// </summary>
		public static Dictionary<string,Anx_Fnl_Vals> GetRowsForCustId(Anx_Fnl_Vals[] pItems, long pCustId)
		{
			Dictionary<string,Anx_Fnl_Vals> lToRet = new Dictionary<string,Anx_Fnl_Vals>();
			foreach(Anx_Fnl_Vals lEach in pItems)
			{
				if (lEach.Cust_Id == pCustId)
				{
					lToRet[lEach.Kiy] = lEach;
				}
			}
			return lToRet;			
		}
		#region Constructors
		public Anx_Fnl_Vals()
		{
		}
		public Anx_Fnl_Vals(long pCust_Id, string pModule, string pKiy, double pAmt)
		{
			mCust_Id = pCust_Id;
			mModule = pModule;
			mKiy = pKiy;
			mAmt = pAmt;
		}
		#endregion
		private double mAmt;	
		[Data(15,Decimals=2,NullValue=0d)] 
		[MysqlColumn(NotNull=false)]
		public double Amt
		{
			get { return mAmt; }
			set { mAmt = value;}
		}
	}
}
