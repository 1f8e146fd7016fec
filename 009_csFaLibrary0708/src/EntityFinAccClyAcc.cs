/*
 * Holds account records for one customer and year, a list type for them, and a serializable
 * container that pairs accounts with their groups. Most account methods look up the group through
 * a dictionary keyed by Fa_Grp_Id, built from the group array by FaClyInfo.Dictionary or
 * Fa_Cly_Group.Dictionary. Every account's Fa_Grp_Id must be a key in that dictionary, or the
 * lookup throws. The closing balance is worked out from the stored opening balance and from debit
 * and credit totals that live only in memory. ImportIntoITax turns accounts whose P_Fix_Cd starts
 * with a given prefix into FaItItem entries, either one per account or one per matching
 * transaction line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using sellaVex.Library;
using cyraVel.Library0708;
using log4net;

namespace cs_Fa.Library0708
{
	[Serializable]
	public class FaClyAccInfo
	{
		/// <summary>
		/// Starts as an empty array rather than null, so the loops below run zero times until real
		/// data is assigned.
		/// </summary>
		public Fa_Cly_Group[] MstClyGrpMn = new Fa_Cly_Group[0];

		public Fa_Cly_Acc[] MstClyAccMn = new Fa_Cly_Acc[0];
		
		/// <summary>
		/// Only the accounts are stamped here; the groups in MstClyGrpMn keep their own Cust_Id and
		/// Year_CN.
		/// </summary>
		public void SetCustIdAndYear(long pCustId, int pYear)
		{
			foreach (Fa_Cly_Acc lAccount in MstClyAccMn)
			{
				lAccount.Cust_Id = pCustId;
				lAccount.Year_CN = pYear;
			}
		}
		
		/// <summary>
		/// A new dictionary is built on every get, so cache the result when calling it in a loop;
		/// if two groups share an id, the later one in the array wins.
		/// </summary>
		public Dictionary<long, Fa_Cly_Group> Dictionary
		{
			get
			{
				Dictionary<long, Fa_Cly_Group> lDict = new Dictionary<long, Fa_Cly_Group>();

				foreach (Fa_Cly_Group lGrp in MstClyGrpMn)
				{
					lDict[lGrp.Fa_Grp_Id] = lGrp;
				}

				return lDict;
			}

		}
	}
	
	
	[Serializable]
	[MysqlTable(typeof(cs0708))]
	public class Fa_Cly_Acc : iCustId
	{
		/// <summary>
		/// -1 matches the NullValue declared on Acc_Code, so a new account is treated as having no
		/// code yet.
		/// </summary>
		private long mAcc_Code = -1;
		private long mCust_Id = -1;
		private long mFa_Grp_Id = -1;
		private int mYear_CN = 1;
		private string mAcc_Name = "";
		private string mAcc_Addrs = "";
		private string mAcc_Pan = "";
		private int mAcc_Order;
		private int mAcc_Type = 10;
		private double mOpng_Bal;
		private double mPrvs_Bal;
		private double mProfit_Ratio;
		private int mAcc_Tot = 1;
		private string mP_Fix_Cd = "";

		/// <summary>
		/// Not serialized, so it is null after deserialization; the FaClyTransColl property
		/// recreates it on first access.
		/// </summary>
		[NonSerialized]
		private FaClyTransColl mFaClyTransColl = new FaClyTransColl();

		public Fa_Cly_Acc(){}

		/// <summary>
		/// Copies only the descriptive fields from the master account; the code stays -1, the
		/// balances stay 0, and the address and PAN stay empty.
		/// </summary>
		public Fa_Cly_Acc(Fa_Mst_Acc lMasterAccount, FaClyAccOptions pOpts, long lGroupId)
		{
			mCust_Id = pOpts.CustId;
			mYear_CN = pOpts.YearCN;
			mFa_Grp_Id = lGroupId;
			mAcc_Name = lMasterAccount.Acc_Name;
			mAcc_Order = lMasterAccount.Acc_Order;
			mAcc_Type = lMasterAccount.Acc_Type;
			mAcc_Tot = lMasterAccount.Acc_Tot;
			mP_Fix_Cd = lMasterAccount.P_Fix_Cd;
		}

		public Fa_Cly_Acc(long pCust_Id, int pYear_CN, long pFa_Grp_Id, long pAcc_Code, string pAcc_Name, string pAcc_Addrs, string pAcc_Pan,
					 int pAcc_Order, int pAcc_Type, double pOpng_Bal, double pPrvs_Bal, double pProfit_Ratio, int pAcc_Tot, string pP_Fix_Cd)
		{
			mCust_Id = pCust_Id;
			mYear_CN = pYear_CN;
			mFa_Grp_Id = pFa_Grp_Id;
			mAcc_Code = pAcc_Code;
			mAcc_Name = pAcc_Name;
			mAcc_Addrs = pAcc_Addrs;
			mAcc_Pan = pAcc_Pan;
			mAcc_Order = pAcc_Order;
			mAcc_Type = pAcc_Type;
			mOpng_Bal = pOpng_Bal;
			mPrvs_Bal = pPrvs_Bal;
			mProfit_Ratio = pProfit_Ratio;
			mAcc_Tot = pAcc_Tot;
			mP_Fix_Cd = pP_Fix_Cd;
		}

		[MysqlPrimaryKeyColumn(NotNull = true, AutoGenerate = true)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(20, NullValue = -1L)]
		public long Acc_Code
		{
			get { return mAcc_Code; }
			set { mAcc_Code = value; }
		}

		/// <summary>
		/// Always mirrors Acc_Code; any value assigned is discarded.
		/// </summary>
		[MysqlColumn(NotNull = true, Unique = true)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(20)]
		public long Smry_Code
		{
			get { return Acc_Code; }
			set { }
		}

		[MysqlReferenceColumn(typeof(Fa_Cly_Group), ReferenceRule.Cascade, ReferenceRule.Cascade, RefId = 1)]
		[ComboBox(DataSourceUpdateMode.Never)]
		[Data(20, NullValue = 0)]
		public long Fa_Grp_Id
		{
			get { return mFa_Grp_Id; }
			set { mFa_Grp_Id = value; }
		}

		[MysqlReferenceColumn(typeof(Fa_Cly_Misc), ReferenceRule.Cascade, ReferenceRule.Cascade, NotNull = true)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(20, NullValue = -1L)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		[MysqlReferenceColumn(typeof(Fa_Cly_Misc), ReferenceRule.Cascade, ReferenceRule.Cascade, NotNull = true)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(1)]
		public int Year_CN
		{
			get { return mYear_CN; }
			set { mYear_CN = value; }
		}

		[MysqlColumn(NotNull = true)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(50, NullValue = "")]
		[Csv]
		public string Acc_Name
		{
			get { return mAcc_Name; }
			set { mAcc_Name = value; }
		}

		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(175, NullValue = "")]
		public string Acc_Addrs
		{
			get { return mAcc_Addrs; }
			set { mAcc_Addrs = value; }
		}

		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(12, NullValue = "")]
		public string Acc_Pan
		{
			get { return mAcc_Pan; }
			set { mAcc_Pan = value; }
		}

		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(11)]
		public int Acc_Order
		{
			get { return mAcc_Order; }
			set { mAcc_Order = value; }
		}

		[MysqlColumn(NotNull = true)]
		[ComboBox(DataSourceUpdateMode.Never)]
		[Data(2, NullValue = 0)]
		public int Acc_Type
		{
			get { return mAcc_Type; }
			set { mAcc_Type = value; }
		}

		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(15, Decimals = 2, NullValue = 0D),Csv]
		public double Opng_Bal
		{
			get { return mOpng_Bal; }
			set { mOpng_Bal = value; }
		}

		public double OpeningBalAbs
		{
			get { return Math.Abs(Opng_Bal); }
		}

		[MysqlColumn(NotNull = false)]
		[Csv]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(15, Decimals = 2, NullValue = 0D)]
		public double Prvs_Bal
		{
			get { return mPrvs_Bal; }
			set { mPrvs_Bal = value; }
		}

		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(15, Decimals = 2, NullValue = 0D)]
		public double Profit_Ratio
		{
			get { return mProfit_Ratio; }
			set { mProfit_Ratio = value; }
		}

		[MysqlColumn(NotNull = true)]
		[ComboBox(DataSourceUpdateMode.Never)]
		[Data(1, NullValue = 0)]
		public int Acc_Tot
		{
			get { return mAcc_Tot; }
			set { mAcc_Tot = value; }
		}

		[MysqlReferenceColumn(typeof(Parameter), ReferenceRule.Cascade, ReferenceRule.NoAction)]
		[ComboBox(DataSourceUpdateMode.Never)]
		[Data(20, NullValue = "")]
		public string P_Fix_Cd
		{
			get { return mP_Fix_Cd; }
			set { mP_Fix_Cd = value; }
		}

		/// <summary>
		/// Grp_Catgory is 1-based, so category 2 reads GrpTypeDescShort[1]; an account whose group
		/// is not in the dictionary throws.
		/// </summary>
		public string GetCategPrefixWithName(Dictionary<long, Fa_Cly_Group> dicGroups)
		{
			return Acc_Name + " - " + GroupTypes.GrpTypeDescShort[dicGroups[Fa_Grp_Id].Grp_Catgory - 1];
		}

		/// <summary>
		/// These totals have no column or CSV attributes, so they are not stored in the table and
		/// start at 0 on every new instance.
		/// </summary>
		private double mDrTotal;
		private double mCrTotal;

		public double DrTotal
		{
			get { return mDrTotal; }
			set { mDrTotal = value; }
		}

		public double CrTotal
		{
			get { return mCrTotal; }
			set { mCrTotal = value; }
		}

		/// <summary>
		/// Debits raise the balance and credits lower it; for example, opening 100 with debits 50
		/// and credits 30 gives 120. A negative result means credits outweigh the rest.
		/// </summary>
		public double ClosingBalance
		{
			get { return mOpng_Bal + mDrTotal - mCrTotal; }
		}

		public double ClosingBalanceAbs
		{
			get { return Math.Abs(ClosingBalance); }
		}

		public FaClyTransColl FaClyTransColl
		{
			get
			{
				if (mFaClyTransColl == null)
				{
					mFaClyTransColl = new FaClyTransColl();
				}
				return mFaClyTransColl;
			}
		}
		
		/// <summary>
		/// Shows the short category description in the first column and the account name in the
		/// second; the account itself is kept in Tag so a selection can be mapped back.
		/// </summary>
		public ListViewItem LviForGlOptions(Dictionary<long, Fa_Cly_Group> pdicGroups)
		{
				string[] items = new string[2];
				items[0] = GroupTypes.GrpTypeDescShort[pdicGroups[Fa_Grp_Id].Grp_Catgory - 1];
				items[1] = Acc_Name;
				ListViewItem lvi = new ListViewItem(items);
				lvi.Tag = this;
				return lvi;
		}
	}

	public class FaClyAccColl : List<Fa_Cly_Acc>
	{
		public FaClyAccColl(){}
		
		public FaClyAccColl(IEnumerable<Fa_Cly_Acc> pAccounts):base(pAccounts){ }

		/// <summary>
		/// Linear search that returns the first account with this code, or null when none matches.
		/// </summary>
		public Fa_Cly_Acc this[long pAccId]
		{
			get
			{
				Fa_Cly_Acc lAccountFound = null;

				foreach (Fa_Cly_Acc lAccount in this)
				{
					if(lAccount.Acc_Code == pAccId)
					{
						lAccountFound = lAccount;
						break;
					}
				}

				return lAccountFound;
			}
		}
   
		/// <summary>
		/// Defaults to case-sensitive matching.
		/// </summary>
		public Fa_Cly_Acc this[string pAccName]
		{
		  get{ return this[pAccName, true];}
		}

		public Fa_Cly_Acc this[string pAccName, bool pCaseSensitive]
		{
			get
			{
				Fa_Cly_Acc lAccountFound = null;

				if (pCaseSensitive)
				{
					foreach (Fa_Cly_Acc lAccount in this)
					{
						if (pAccName != null && pAccName == lAccount.Acc_Name)
						{
							lAccountFound = lAccount;
							break;
						}
					}					
				}
				else
				{
					foreach (Fa_Cly_Acc lAccount in this)
					{
						// Both names are upper-cased with the current culture before comparing; a
						// null pAccName never matches, so the result is null.
						if (pAccName != null && pAccName.ToUpper() == lAccount.Acc_Name.ToUpper())
						{
							lAccountFound = lAccount;
							break;
						}
					}

				}
				return lAccountFound;
			}
		}
		
		/// <summary>
		/// Holds the group dictionary only while Sort runs, because the comparison delegate takes
		/// no extra argument; it is reset to null afterwards.
		/// </summary>
		private Dictionary<long, Fa_Cly_Group> mdicGroups;
		
		public void SortByGroups(Dictionary<long, Fa_Cly_Group> dicGroups)
		{
			mdicGroups = dicGroups;
			Sort(SortByGroups);
			mdicGroups = null;
		}
		
		/// <summary>
		/// Sorts by group category, then group order, then account order; for example, two accounts
		/// in category 1 groups with orders 3 and 1 put the order-1 group's account first, whatever
		/// their own Acc_Order.
		/// </summary>
		private int SortByGroups(Fa_Cly_Acc pFirst, Fa_Cly_Acc pSecond)
		{
      
			Fa_Cly_Group lFirstGroup = mdicGroups[pFirst.Fa_Grp_Id];
			Fa_Cly_Group lSecondGroup = mdicGroups[pSecond.Fa_Grp_Id];
			
			int lRes;
			int l1 = lFirstGroup.Grp_Catgory;
			lRes = l1.CompareTo(lSecondGroup.Grp_Catgory);
			if(lRes == 0)
			{
				int l2 = lFirstGroup.Grp_Order;
				lRes = l2.CompareTo(lSecondGroup.Grp_Order);
			  
				if(lRes == 0)
				{
					lRes = pFirst.Acc_Order.CompareTo(pSecond.Acc_Order);
				}
			}
			
			return lRes;
			
		}
		
		public void SortByName()
		{
			Sort(SortByName);
		}
		
		/// <summary>
		/// Uses string.CompareTo, which compares with the current culture.
		/// </summary>
		public int SortByName(Fa_Cly_Acc lFirst, Fa_Cly_Acc lSecond)
		{
			return lFirst.Acc_Name.CompareTo(lSecond.Acc_Name);
		}
		
		/// <summary>
		/// Collects one FaItItem per matching account or transaction line; accounts with a null
		/// P_Fix_Cd are skipped.
		/// </summary>
		public List<FaItItem> ImportIntoITax(string pFixCdPrefix)
		{
			List<FaItItem> lRes = new List<FaItItem>();
			foreach (Fa_Cly_Acc a in this)
			{
				if ( a.P_Fix_Cd != null && a.P_Fix_Cd.StartsWith(pFixCdPrefix))
				{
				  // When Acc_Tot is 2, the whole account becomes one item holding the absolute
				  // closing balance, flagged 1 if that balance is negative; for example, a closing
				  // balance of -250 gives 250 with flag 1.
				  if (a.Acc_Tot == 2)
				  {
					  lRes.Add(new FaItItem(a.Acc_Name, a.ClosingBalanceAbs, a.P_Fix_Cd, a.ClosingBalance < 0?1 : 0));
				  }
				  else
				  {
					  // Otherwise every line of every attached transaction that carries this
					  // account's code becomes its own item, so an account with no transactions
					  // adds nothing.
					  foreach (Fa_Cly_Tran_Mn t in a.FaClyTransColl)
					  {
						  foreach (Fa_Cly_Tran_Othr d in t.GetItemsWithAccCode(a.Acc_Code))
						  {
							  lRes.Add(d.GetItaxItem(a.P_Fix_Cd));
						  }
					  }
				  }
				}
							
			}
			return lRes;
		}
	}
}
