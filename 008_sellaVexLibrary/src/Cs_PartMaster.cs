/*
 * Keeps the master list of bill particulars: description lines, each with a counter, a sales-tax
 * flag and a category. Mst_Byl_Partic maps one MySQL row and supplies fifteen seed rows through a
 * static constructor and the InitialData-marked property. Static helpers turn particulars into
 * description arrays and test a list for a description. MstBParticColl sorts by description, and
 * MstBParticInfo pairs particulars with Mst_Byl_Catgory rows and renumbers the particulars' Ctr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
	
namespace sellaVex.Library
{
	[Serializable()]
	public class MstBParticInfo
	{
      /// <summary>
      /// Numbers MstParticMn from 1 in array order, overwriting any existing Ctr; an empty array
      /// changes nothing.
      /// </summary>
      public void SetCtr()
      {
         int lCtr = 1;
         foreach (Mst_Byl_Partic lItem in this.MstParticMn)
         {
            lItem.Ctr = lCtr ++;
         }
      }

		public Mst_Byl_Partic[] MstParticMn=new Mst_Byl_Partic [0] ; 
		public Mst_Byl_Catgory[] MstCtgMn=new Mst_Byl_Catgory [0] ; 
	}
	

	[MysqlTable(typeof(fendaVia))]
	[Serializable()]
	public class Mst_Byl_Partic
	{

		/// <summary>
		/// Returns the descriptions of the given particulars as a string array.
		/// </summary>
		/// <param name="lItems"></param>
		/// <returns></returns>
		public static string [] GetStringArray(Mst_Byl_Partic [] lItems)
		{
			// The result has the same length and order as the input, and each slot gets that
			// item's Bl_Desc.
			string [] lRes = new string[lItems.Length ];			
			for (int i=0; i < lRes.Length ; i++) 
			{
				lRes[i]=lItems[i].Bl_Desc ;			
			}
			return lRes;
		}

      public static bool ParticListHasItem(List<Mst_Byl_Partic> pList,  string pItem)
      {
         // Matches descriptions exactly with ordinal, case-sensitive string Equals and stops at
         // the first hit.
         string [] lList = Mst_Byl_Partic.GetStringArray(pList.ToArray());
         bool lResult=false;
         for(int i=0;i<lList.Length ;i++)
         {
            if(lList[i].Equals(pItem))
            {
               lResult=true;
               break;
            }
         }

         return lResult;
      }


      /// <summary>
      /// Seed rows are built once by the static constructor and handed out as the same array on
      /// every read of InitialMstData.
      /// </summary>
      private static Mst_Byl_Partic[] sMstInitialData;

      static Mst_Byl_Partic()
      {
         sMstInitialData = new Mst_Byl_Partic[0];

         List<Mst_Byl_Partic> lItems = new List<Mst_Byl_Partic>();
         Mst_Byl_Partic lItem = null;

         // Fifteen seed particulars, each with Ctr equal to its first argument. All use sales-tax
         // flag 2 except row 11, which uses 1, and the categories are IT, WT, ST or OTH.
         lItem=new Mst_Byl_Partic(1,1,"Preparing & Filing the Income-Tax Return for the Year ended 2007-2008",2,"IT");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic(2,2,"Internal Audit Fees for the month of ...`2007.",2 ,"IT");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic(3,3,"Tax Audit Fees for the Year ended 2007-2008 & Audit Report u/s 44AB in Form 3CA & 3CD",2,"IT");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic(4,4,"Audit Fees for the Year ended 2007-2008",2,"IT");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic(5,5,"Attending to Income Tax matters for the Year ended 2007-2008",2,"IT");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic(6,6,"Attending to Wealth Tax matters for the Year ended 2007-2008",2 , "WT");
         lItems.Add(lItem);
         lItem =new Mst_Byl_Partic(7,7,"Drafting & Engrossing the Partnership deed and attending the Registeration matters",2,"OTH");
         lItems.Add(lItem);
         lItem =new Mst_Byl_Partic(8,8,"Cost of Stamp Paper", 2, "OTH");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic(9,9,"Registeration fees", 2, "OTH");
         lItems.Add(lItem);
         lItem= new Mst_Byl_Partic(10,10,"Account writing Charges for the period 01/04/2006 to 31/03/2007",2,"IT");
         lItems.Add(lItem);
         lItem = new Mst_Byl_Partic(11,11,"Account writing Charges for the period 01/04/2006 to 31/03/2007 & Filing Income Tax Return for Ass.Yr.2007-2008",1, "IT");
         lItems.Add(lItem);
         lItem = new Mst_Byl_Partic(12,12,"Filing Sales Tax (BST & CST) & Annual Return for the period 01/04/2006 to 31/03/2007",2,"ST");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic (13,13,"Statutory Audit Fees for Audit under Companies Act for the year ended 31/03/2005",2 , "IT");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic(14,14,"Compilation & Procurement of Income Tax clearence certificate for the Financial Year 2007-08",2,"IT");
         lItems.Add(lItem);
         lItem=new Mst_Byl_Partic(15,15,"Drafting & Compilation of Project Report & Complettion of Bank documentation & Followup Work for procurement of Loan",2,"OTH");
         lItems.Add(lItem);

         sMstInitialData = lItems.ToArray(); 

      }


      [InitialData()]
      public static Mst_Byl_Partic[] InitialMstData
      {
         // Callers share this one array, so changing an element changes the seed data for every
         // later read.
         get { return sMstInitialData; }
      }


		public Mst_Byl_Partic () {}
		/// <summary>
		/// Sets Ctr, description, sales-tax flag and category from the arguments.
		/// </summary>
		public Mst_Byl_Partic (long pRow_Id, int pCtr, string pBlDesc 
			, int pBlSTxYN, string pBlCateg) 
		{
			this.mCtr=pCtr;
			this.mBlDesc=pBlDesc ;
         this.mBlSTxYN=pBlSTxYN ;
         this.mBlCateg=pBlCateg;
      }

      /// <summary>
      /// -1 is both the initial value and the NullValue declared on Row_Id's DataAttribute.
      /// </summary>
      private long mRow_Id=-1 ;
		private int mCtr;
		private string mBlDesc="" ;
		private int mBlSTxYN=1;  // yes : 1, no 2 ;
		private string mBlCateg = "IT";

		/// <summary>
		/// Row_Id is the only primary-key column and is marked AutoGenerate.
		/// </summary>
		[MysqlPrimaryKeyColumn(NotNull=true, AutoGenerate=true)]
      [DataAttribute(20, NullValue=((long)(-1)))]
      public long Row_Id
      {
         get{return mRow_Id ;}
         set{mRow_Id  = value;}
      }


           
		[MysqlColumn(NotNull=true)]
		[DataAttribute(3)]
		public int Ctr
		{
			get{return mCtr;}
			set{mCtr=value;}
		}

		[MysqlColumn(NotNull=true)]
		[DataAttribute(240,NullValue="")]
		public string Bl_Desc
		{
			get{return mBlDesc;}
			set{mBlDesc=value;}
		}


		/// <summary>
		/// Not-null is false here, and DataAttribute declares 0 as the null value, which is neither
		/// of the two flag values given in the field comment.
		/// </summary>
		[MysqlColumn(NotNull=false)]
		[DataAttribute(1,NullValue=0)]
		public int Bl_STx_YN
		{
			get{return mBlSTxYN;}
			set{mBlSTxYN=value;}
		}
    
		[MysqlColumn(NotNull=false)]
		[DataAttribute(7,NullValue="")]
		public string Bl_Categ
		{
			get{return mBlCateg;}
			set{mBlCateg=value;}
		}
    
		/// <summary>
		/// Returns the descriptions of the given particulars as a string array.
		/// </summary>
		/// <param name="lItems"></param>
		/// <returns></returns>
		public static string [] GetParticArray(Mst_Byl_Partic [] lItems)
		{
			string [] lRes = new string[lItems.Length ];			
			for (int i=0; i < lRes.Length ; i++) 
			{
				lRes[i]=lItems[i].Bl_Desc ;			
			}
			return lRes;
		}

	}

	public class MstBParticColl:List<Mst_Byl_Partic>
	{
		public MstBParticColl()
		{	}

		public MstBParticColl(IEnumerable<Mst_Byl_Partic> pMains): base(pMains)
		{	}

		public void SortByDesc()
		{
			// The method group resolves to the private two-argument SortByDesc, used as a
			// Comparison delegate. List.Sort is not stable, so items with equal descriptions may
			// change order.
			this.Sort(SortByDesc);
		}

		private int SortByDesc(Mst_Byl_Partic pFirst, Mst_Byl_Partic pSecond)
		{
			// Sorts ascending with culture-sensitive string CompareTo; a null Bl_Desc on the first
			// item throws.
			return pFirst.Bl_Desc.CompareTo(pSecond.Bl_Desc);
		}

	}
}
