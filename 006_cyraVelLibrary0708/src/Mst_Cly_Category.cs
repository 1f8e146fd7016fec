/*
 * Links one customer to one group. The two ids together form a composite primary key, and each id
 * references its parent table with Cascade rules. The code and name copies carry no column
 * attributes; other code fills them through the iCustDetails and iGrpDetails interfaces, for
 * example Mst_Cly_Group.AssignGrpDetails. SortByCodes orders these records for display.
 * ClyCatgryColl wraps a list of them with lookup and filtering by group id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using abstraction.tattva.winforms;
using abstraction.tattva;

namespace cyraVel.Library0708
{
   [Serializable]
   [abstraction.tattva.sql.mysql5.MysqlTable(typeof(cs0708), abstraction.tattva.sql.mysql5.DatabaseEngine.InnoDB)]
   public class Mst_Cly_Category : iCustDetails, iCustId, iGrpDetails
   {
      #region Private Members
      /// <summary>
      /// -1 marks an id that is not set, matching the NullValue of -1 declared on both key
      /// properties.
      /// </summary>
      private long mCust_Id = -1;
      private long mGrp_Id = -1;
      /// <summary>
      /// These display fields start empty rather than null, so SortByCodes can call CompareTo on
      /// them without null checks.
      /// </summary>
      private string mCustCd = string.Empty;
      private string mCustNm = string.Empty;
      private string mGrpCode = string.Empty;
      private string mGrpName = string.Empty;
      #endregion
      #region Constructors

      public Mst_Cly_Category()
      {
      }
      public Mst_Cly_Category(long pCust_Id
			 , long pGrp_Id
		)
      {
         mCust_Id = pCust_Id;
         mGrp_Id = pGrp_Id;
      }

      #endregion

      /// <summary>
      /// Orders by group code, then by customer code within the same group. For example, (A1, C2)
      /// sorts before (B1, C1) even though C2 is greater than C1. Its signature fits List.Sort as a
      /// Comparison delegate.
      /// </summary>
      public static int SortByCodes(Mst_Cly_Category pFirst, Mst_Cly_Category pSecond)
      {
         int retValue;
         retValue = pFirst.mGrpCode.CompareTo(pSecond.mGrpCode);
         if(retValue == 0){retValue = pFirst.mCustCd.CompareTo(pSecond.mCustCd);}
         return retValue;
      }

      #region Properties

      /// <summary>
      /// Part of the primary key together with Grp_Id. It references Mst_Cly_Off, with both
      /// reference rules set to Cascade.
      /// </summary>
      [Data( 20 , NullValue = -1L )]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
      [abstraction.tattva.sql.mysql5.MysqlReferenceColumn(typeof(Mst_Cly_Off),abstraction.tattva.sql.ReferenceRule.Cascade, abstraction.tattva.sql.ReferenceRule.Cascade, PrimaryKey=true)]
      public long Cust_Id
      {
          get { return mCust_Id; }
          set { mCust_Id = value; }
      }

      [Data( 20 , NullValue = -1L )]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
      [abstraction.tattva.sql.mysql5.MysqlReferenceColumn(typeof(Mst_Cly_Group),abstraction.tattva.sql.ReferenceRule.Cascade, abstraction.tattva.sql.ReferenceRule.Cascade, PrimaryKey=true)]
      public long Grp_Id
      {
          get { return mGrp_Id; }
          set { mGrp_Id = value; }
      }

      public string Cust_Cd
      {
         get{return mCustCd;}
         set{mCustCd = value;}
      }
      public string Cust_Nm
      {
         get{return mCustNm;}
         set{mCustNm = value;}
      }
      public string Grp_Code
      {
         get{return mGrpCode;}
         set{mGrpCode = value;}
      }
      public string Grp_Name
      {
         get{return mGrpName;}
         set{mGrpName = value;}
      }
      #endregion
   }
   public class ClyCatgryColl:List<Mst_Cly_Category>
   {
      public ClyCatgryColl()
      {
      }
      public ClyCatgryColl(IEnumerable<Mst_Cly_Category> pCatgrys )
      : base(pCatgrys)
      {
      }
      /// <summary>
      /// Returns only the first category with that group id, or null if none has it. A group with
      /// several customers needs FilterByGroupId.
      /// </summary>
      public Mst_Cly_Category this[long pGroupId]
      {
         get
         {
            Mst_Cly_Category retValue = null;
            foreach(Mst_Cly_Category catgry in this)
            {
               if(catgry.Grp_Id == pGroupId)
               {
                  retValue = catgry;
                  break;
               }
            }
            return retValue;
         }
      }
      /// <summary>
      /// Builds a new collection of every entry with the group id, in list order. The entries are
      /// the same objects, not copies. The result is empty when nothing matches.
      /// </summary>
      public ClyCatgryColl FilterByGroupId(long pGroupId)
      {
         ClyCatgryColl retColl = new ClyCatgryColl();
         foreach(Mst_Cly_Category catgry in this)
         {
            if(pGroupId == catgry.Grp_Id)
            {
               retColl.Add(catgry);
            }
         }
         return retColl;
      }
      
   }
}
