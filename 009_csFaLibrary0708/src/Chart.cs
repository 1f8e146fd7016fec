/*
 * Holds master account groups and links accounts to them. Each Fa_Mst_Group has an id, a category
 * code from GroupTypes (1 to 8), a name and a display order. Groups sort by category and then by
 * order, and can be split into one list per category, either from a list or from ListView rows
 * built by Lvi. A static constructor builds a fixed seed set that InitialMstData exposes.
 * FaMstGrpInfo and FaMstAccInfo carry arrays of groups and accounts, renumber their order fields
 * from array position, and attach each account to its group by group id.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

namespace cs_Fa.Library0708
{
	[Serializable]
	public class FaMstGrpInfo
	{
		/// <summary>
		/// Starts empty rather than null, so SetCtr on a new instance does nothing instead of
		/// throwing.
		/// </summary>
		public Fa_Mst_Group[] MstGrpMn = new Fa_Mst_Group[0];

		/// <summary>
		/// Writes Grp_Order as 1, 2, 3 and so on in array order, so the array's current order
		/// becomes the stored order whatever the old values were.
		/// </summary>
		public void SetCtr()
		{
			int ctr = 1;
			foreach( Fa_Mst_Group eachGroup in MstGrpMn ) { eachGroup.Grp_Order = ctr ++; }
		}
	}

    [Serializable]
	[MysqlTableAttribute(typeof(cs0708), DatabaseEngine.InnoDB)]
	public class Fa_Mst_Group
        : IComparable
	{
		/// <summary>
		/// -1 marks a group with no id yet; the Data attribute on Fa_Grp_Id names -1L as its null
		/// value too.
		/// </summary>
		private long mGrp_Code = -1;
		/// <summary>
		/// The category is used as a one-based index into the GroupTypes arrays, so it must stay
		/// within 1 to 8.
		/// </summary>
		private int mGrp_Catgory = GroupTypes.BL;
		private string mGrp_Name = "";
		private int mGrp_Order = 0;
        private Fa_Mst_Acc[] mGroupAccounts = new Fa_Mst_Acc[ 0 ];

		public Fa_Mst_Group() {}

		public Fa_Mst_Group(long pGrp_Code, int pGrp_Catgory, string pGrp_Name, int pGrp_Order)
        {
            mGrp_Code = pGrp_Code;
            mGrp_Catgory = pGrp_Catgory;
            mGrp_Name = pGrp_Name;
			mGrp_Order = pGrp_Order;
        }

		[MysqlPrimaryKeyColumn( NotNull=true,  AutoGenerate=true )]
		[Data(20, NullValue=-1L)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public long Fa_Grp_Id
		{
			get { return mGrp_Code; }
			set { mGrp_Code = value; }
		}

		[MysqlColumn(NotNull=true)]
		[Data(1)]
		[ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int Grp_Catgory
		{
			get { return mGrp_Catgory; }
			set { mGrp_Catgory = value; }
		}

		[MysqlColumn(NotNull=true)]
		[Data(50)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public string Grp_Name
		{
			get { return mGrp_Name; }
			set { mGrp_Name = value; }
		}


        [MysqlColumn(NotNull = false)]
        [Data(6, NullValue = 0)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Grp_Order
        {
            get { return mGrp_Order; }
            set { mGrp_Order = value; }
        }

        /// <summary>
        /// Builds a five-column row: order, name, category description, id and category code. Tag
        /// holds the group itself so Classify(ListView) can get it back. A category outside 1 to 8
        /// puts the description index outside GrpTypeDesc.
        /// </summary>
        public ListViewItem Lvi()
        {
            return new ListViewItem( new string[]
                                            {
                                                Grp_Order.ToString(),
                                                Grp_Name, 
                                                GroupTypes.GrpTypeDesc[ Grp_Catgory - 1 ],
                                                Fa_Grp_Id.ToString(),
                                                Grp_Catgory.ToString()
                                            } ) { Tag = this };
        }

        /// <summary>
        /// Compares category first and order second; for example a BA group with order 12 sorts
        /// after a BL group with order 11 because 2 is greater than 1. Any object that is not a
        /// Fa_Mst_Group compares as equal, returning 0.
        /// </summary>
        public int CompareTo(object other)
        {
            int sortorder = 0;
            if (other is Fa_Mst_Group)
            {
                Fa_Mst_Group othergrp = (Fa_Mst_Group)other;
                sortorder = Grp_Catgory.CompareTo(othergrp.Grp_Catgory);
                if (sortorder == 0)
                {
                    sortorder = Grp_Order.CompareTo(othergrp.Grp_Order);
                }

            }
            return sortorder;
        }

        /// <summary>
        /// Empty by default; FaMstAccInfo.Classify fills it with the accounts whose Fa_Grp_Id
        /// matches this group.
        /// </summary>
        public Fa_Mst_Acc[] GroupAccounts
        {
            get { return mGroupAccounts; }
            set { mGroupAccounts = value; }
        }

        /// <summary>
        /// Makes one list per entry of GroupTypes.GrpTypeVal (eight) and adds each group at index
        /// Grp_Catgory - 1, keeping input order inside each list. For example a PE (5) group lands
        /// in result[4]. Empty input gives eight empty lists.
        /// </summary>
        public static List<Fa_Mst_Group>[] Classify(List<Fa_Mst_Group> pGroups)
        {
            List<Fa_Mst_Group>[] result =  new List<Fa_Mst_Group>[ GroupTypes.GrpTypeVal.Length ];

            for (int eachgroup = 0; eachgroup < result.Length ; eachgroup ++ ){
                result[ eachgroup ] = new List<Fa_Mst_Group>();
            }

            foreach (Fa_Mst_Group eachGroup in pGroups )
            {
                result[ eachGroup.Grp_Catgory - 1 ].Add( eachGroup );
            }
            return result;
        }

        /// <summary>
        /// Reads the groups from the item Tags set by Lvi, in the view's item order. An item whose
        /// Tag is not a Fa_Mst_Group makes the cast throw.
        /// </summary>
        public static List<Fa_Mst_Group>[] Classify(  ListView lv)
        {
            List<Fa_Mst_Group> groups = new List<Fa_Mst_Group>();

            foreach (ListViewItem eachgrpitem in lv.Items)
            {
                groups.Add( ( Fa_Mst_Group) eachgrpitem.Tag );
            }
            return Classify( groups );
        }

        private static Fa_Mst_Group[] sMstInitialData = new Fa_Mst_Group[0];

        /// <summary>
        /// Returns the same array instance each time, so a change to one of its elements is seen by
        /// every caller.
        /// </summary>
        [InitialData()]
        public static  Fa_Mst_Group[] InitialMstData
        {
            get { return sMstInitialData; }
        }

        /// <summary>
        /// Builds 25 seed groups in sort order: nine BL, ten BA, then one for each of TE to AI. Ids
        /// and orders skip some values, with order going from 1 to 4. CompareTo only uses relative
        /// order, so the gaps do not change sorting.
        /// </summary>
        static Fa_Mst_Group()
        {
            List<Fa_Mst_Group> lst = new List<Fa_Mst_Group>();

            Fa_Mst_Group fmg = null;

            fmg = new Fa_Mst_Group( 1, GroupTypes.BL, "CAPITAL A/c", 1 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 3, GroupTypes.BL, "RESERVES & SURPLUS", 4 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 6, GroupTypes.BL, "SECURED LOANS", 5 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 8, GroupTypes.BL, "UNSECURED LOANS", 6 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 10, GroupTypes.BL, "SUNDRY CREDITORS", 7 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 12, GroupTypes.BL, "PROVISIONS", 8 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 14, GroupTypes.BL, "ADVANCES RECEIVED", 9 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 16, GroupTypes.BL, "OUTSTANDING LIABILITIES", 10 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 18, GroupTypes.BL, "OTHER LIABILITIES", 11 ); lst.Add( fmg );



            fmg = new Fa_Mst_Group( 20, GroupTypes.BA, "FIXED ASSETS", 12 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 22, GroupTypes.BA, "INVESTMENTS", 13 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 24, GroupTypes.BA, "CASH BALANCES", 14 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 26, GroupTypes.BA, "BANK BALANCES", 15 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 28, GroupTypes.BA, "SUNDRY DEBTORS", 16 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 30, GroupTypes.BA, "DEPOSITS", 17 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 32, GroupTypes.BA, "LOANS & ADVANCES", 18 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 35, GroupTypes.BA, "STOCK", 19 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 37, GroupTypes.BA, "OTHER ASSETS", 20 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 40, GroupTypes.BA, "MISCELLANEOUS EXPENDITURE", 21 ); lst.Add( fmg );


            fmg = new Fa_Mst_Group( 42, GroupTypes.TE, "Trading A/c (Expenses)", 22 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 44, GroupTypes.TI, "Trading A/c (Income)", 23 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 46, GroupTypes.PE, "Profit & Loss A/c (Expenses)", 24 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 48, GroupTypes.PI, "Profit & Loss A/c (Income)", 25 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 50, GroupTypes.AE, "Appropriation A/c (Expenses)", 26 ); lst.Add( fmg );
            fmg = new Fa_Mst_Group( 52, GroupTypes.AI, "Appropriation A/c (Income)", 27 ); lst.Add( fmg );

            sMstInitialData = lst.ToArray();
        }
	}


	[Serializable]
	public class FaMstAccInfo
	{
		public Fa_Mst_Group[] MstGrpMn = new Fa_Mst_Group[0];
        public Fa_Mst_Acc[] MstAccMn = new Fa_Mst_Acc[0];

		/// <summary>
		/// Renumbers Acc_Order from 1 in array order, in the same way as FaMstGrpInfo.SetCtr.
		/// </summary>
		public void SetCtr()
		{
			int ctr = 1;
			foreach( Fa_Mst_Acc eachAcc in MstAccMn ) { eachAcc.Acc_Order = ctr++; }
		}

        /// <summary>
        /// Runs in three passes: an empty list for each group id, then each account added to its
        /// group's list in array order, then each list copied to GroupAccounts. The lists must
        /// exist before accounts are added, so an account whose Fa_Grp_Id matches no group makes
        /// the lookup throw. Two groups with the same id share one list and both end up with all of
        /// its accounts.
        /// </summary>
        public void Classify()
        {
            Dictionary<long, List<Fa_Mst_Acc>> lst = new Dictionary<long, List<Fa_Mst_Acc>>();
            foreach( Fa_Mst_Group eachGroup in MstGrpMn )
            {
                lst[ eachGroup.Fa_Grp_Id ] = new List<Fa_Mst_Acc>();
            }

            foreach( Fa_Mst_Acc eachAcc in MstAccMn )
            {
                lst[ eachAcc.Fa_Grp_Id ].Add( eachAcc );
            }

            foreach( Fa_Mst_Group eachGroup in MstGrpMn )
            {
                eachGroup.GroupAccounts = lst[ eachGroup.Fa_Grp_Id ].ToArray();
            }
        }
	}
}
