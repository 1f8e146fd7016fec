/*
 * Holds account-group records for one customer and year, a serializable container for them, and a
 * list type for them. Groups are ordered by Grp_Catgory and then Grp_Order, both here and in
 * CompareTo. Grp_Catgory is 1-based, and the code indexes the GroupTypes arrays with category
 * minus 1. Classify splits groups into one collection per category. The Dictionary method keys
 * groups by Fa_Grp_Id, and the account code relies on that key.
 */
using System;
using System.Collections.Generic;

using cyraVel.Library0708;
using log4net;
using System.Windows.Forms;

using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.winforms;


namespace cs_Fa.Library0708
{
	[Serializable]
	public class FaClyGrpInfo
	{
		public Fa_Cly_Group[] MstClyGrpMn = new Fa_Cly_Group[0];
		
		/// <summary>
		/// Renumbers Grp_Order as 1, 2, 3 and so on in array order, replacing any existing order,
		/// and stamps every group with the customer and year.
		/// </summary>
		public void SetCtr(long pCustId, int pYear)
		{
			int i = 1;

			foreach (Fa_Cly_Group a in MstClyGrpMn)
			{
				a.Cust_Id = pCustId;
				a.Year_CN = pYear;
				a.Grp_Order = i++;			
			}
		}
		
		/// <summary>
		/// Resets every group id to -1, the NullValue declared on Fa_Grp_Id.
		/// </summary>
		public void SetEmptyGrpId()
		{
			foreach (Fa_Cly_Group a in MstClyGrpMn)
			{
				a.Fa_Grp_Id = -1;
			}
		}
		
	}

	[Serializable]
	[MysqlTable(typeof(cs0708))]
	public class Fa_Cly_Group: IComparable, iCustId
	{
		private long mFa_Grp_Id = -1;
		private long mCust_Id = -1;
		private int mYear_CN = 1;
		private int mGrp_Catgory = 1;
		private string mGrp_Name = "";
		private int mGrp_Order;

		/// <summary>
		/// Not serialized, so the FaClyAccColl getter rebuilds an empty list after deserialization.
		/// </summary>
		[NonSerialized]
		private FaClyAccColl mFaClyAccColl = new FaClyAccColl();
		
		[TextBox(DataSourceUpdateMode.Never, ControlUpdateMode.Never)]
		[Data(20, NullValue = -1L)]
		[MysqlPrimaryKeyColumn(AutoGenerate = true)]
		public long Fa_Grp_Id
		{
			get { return mFa_Grp_Id; }
			set { mFa_Grp_Id = value; }
		}

		[MysqlReferenceColumn(typeof(Fa_Cly_Misc), ReferenceRule.Cascade, ReferenceRule.Cascade)]
		[Data(20, NullValue = -1L)]
		[TextBox(DataSourceUpdateMode.Never, ControlUpdateMode.Never)]
		public long Cust_Id
		{
			get { return mCust_Id; }
			set { mCust_Id = value; }
		}

		[MysqlReferenceColumn(typeof(Fa_Cly_Misc), ReferenceRule.Cascade, ReferenceRule.Cascade)]
		[TextBox(DataSourceUpdateMode.Never)]
		[Data(1)]
		public int Year_CN
		{
			get { return mYear_CN; }
			set { mYear_CN = value; }
		}

		[ComboBox(DataSourceUpdateMode.Never, ControlUpdateMode.Never)]
		[Data(1, NullValue = 0)]
		[MysqlColumn(NotNull = true)]
		public int Grp_Catgory
		{
			get { return mGrp_Catgory; }
			set { mGrp_Catgory = value; }
		}

		[MysqlColumn(NotNull = true)]
		[TextBox(DataSourceUpdateMode.Never, ControlUpdateMode.Never)]
		[Data(50, NullValue = "")]
		public string Grp_Name
		{
			get { return mGrp_Name; }
			set
			{
				mGrp_Name = value;
			}

		}

		[MysqlColumn(NotNull = false)]
		[TextBox(DataSourceUpdateMode.Never, ControlUpdateMode.Never)]
		[Data(6, NullValue = 0)]
		public int Grp_Order
		{
			get { return mGrp_Order; }
			set{ mGrp_Order = value; }
		}

		public Fa_Cly_Group() { }

		/// <summary>
		/// Fa_Grp_Id stays -1 here; only category, name and order come from the master group.
		/// </summary>
		public Fa_Cly_Group(Fa_Mst_Group pMasterGroup, FaClyAccOptions pOpts)
		{
			mGrp_Catgory = pMasterGroup.Grp_Catgory;
			mGrp_Name = pMasterGroup.Grp_Name;
			mGrp_Order = pMasterGroup.Grp_Order;
			
			mCust_Id = pOpts.CustId;
			mYear_CN = pOpts.YearCN;
		}

		public Fa_Cly_Group(long pCust_Id, int pYear_CN, long pGrp_Code, int pGrp_Catgory, string pGrp_Name, int pGrp_Order)
		{
			mCust_Id = pCust_Id;
			mYear_CN = pYear_CN;
			mFa_Grp_Id = pGrp_Code;
			mGrp_Catgory = pGrp_Catgory;
			mGrp_Name = pGrp_Name;
			mGrp_Order = pGrp_Order;
		}

		/// <summary>
		/// Returns one collection per entry of GroupTypes.GrpTypeVal, with unused categories left
		/// empty; a group of category k lands at index k-1, and a category outside that range
		/// throws.
		/// </summary>
		public static FaClyGroupColl[] Classify(IEnumerable<Fa_Cly_Group> pGroups)
		{
			FaClyGroupColl[] lColls = new FaClyGroupColl[GroupTypes.GrpTypeVal.Length];

			for (int i = 0; i < lColls.Length; i++)
			{
				lColls[i] = new FaClyGroupColl();
			}

			foreach (Fa_Cly_Group lGroup in pGroups)
			{
				lColls[lGroup.Grp_Catgory - 1].Add(lGroup);
			}

			return lColls;
		}

		/// <summary>
		/// Every item's Tag must hold a Fa_Cly_Group, or the cast throws; the explicit cast selects
		/// the IEnumerable overload.
		/// </summary>
		public static FaClyGroupColl[] Classify(ListView lv)
		{
			List<Fa_Cly_Group> lGroups = new List<Fa_Cly_Group>();

			foreach (ListViewItem lvi in lv.Items)
			{
				lGroups.Add((Fa_Cly_Group)lvi.Tag);
			}

			return Classify((IEnumerable<Fa_Cly_Group>)lGroups);
		}

		/// <summary>
		/// A group id that appears more than once keeps only the last group, so several unsaved
		/// groups with id -1 collapse into one entry.
		/// </summary>
		public static Dictionary<long, Fa_Cly_Group> Dictionary(Fa_Cly_Group[] mGroups)
		{
			Dictionary<long, Fa_Cly_Group> lDict = new Dictionary<long, Fa_Cly_Group>();

			foreach (Fa_Cly_Group lGrp in mGroups)
			{
				lDict[lGrp.Fa_Grp_Id] = lGrp;
			}

			return lDict;
		}

		#region IComparable Members

		/// <summary>
		/// Any object that is not a group compares as equal (0).
		/// </summary>
		public int CompareTo(object other)
		{
			int lRes = 0;

			if(other is Fa_Cly_Group){
				Fa_Cly_Group lOtherGroup = (Fa_Cly_Group)other;
				
				lRes = Grp_Catgory.CompareTo(lOtherGroup.Grp_Catgory);
				if (lRes == 0){
					lRes = Grp_Order.CompareTo(lOtherGroup.Grp_Order);
				}
			}

			return lRes;
		}

		#endregion

		/// <summary>
		/// Column order is group order, name, long and short category description, category number
		/// and customer id; the group is kept in Tag for Classify(ListView).
		/// </summary>
		public ListViewItem Lvi()
		{
			string[] items = new string[6];
			items[0] = Grp_Order.ToString();
			items[1] = Grp_Name;
			items[2] = GroupTypes.GrpTypeDesc[Grp_Catgory - 1];
			items[3] = GroupTypes.GrpTypeDescShort[Grp_Catgory - 1];
			items[4] = Grp_Catgory.ToString();
			items[5] = Cust_Id.ToString();
			
			ListViewItem lvi = new ListViewItem(items);
			lvi.Tag = this;
			
			return lvi;
		}

		public FaClyAccColl FaClyAccColl
		{
			get
			{
				if (mFaClyAccColl == null)
				{
					mFaClyAccColl = new FaClyAccColl();
				}
				return mFaClyAccColl;
			}
		}

	}

	public class FaClyGroupColl : List<Fa_Cly_Group>
	{
		public FaClyGroupColl(){}
		
		public FaClyGroupColl(IEnumerable<Fa_Cly_Group> pGroups):base(pGroups){ }

		public void SortByGroupOrder()
		{
			Sort(SortByGroupOrder);
		}
		
		/// <summary>
		/// Compares Grp_Order only, unlike CompareTo, which compares category first.
		/// </summary>
		private int SortByGroupOrder(Fa_Cly_Group pFirst, Fa_Cly_Group pSecond)
		{
			return pFirst.Grp_Order.CompareTo(pSecond.Grp_Order);
		}
	}
}
