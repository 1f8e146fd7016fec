/*
 * Defines the group master record, which is mapped to a MySQL table aliased Group and has a
 * required, unique code. GroupInfo ships group arrays as one serializable unit. Static helpers
 * copy a group's code and name onto other records: either directly by their Grp_Id, or indirectly
 * through the customer each record points to. Both paths use dictionaries keyed by group id. Seed
 * data holds one general group. IsGrp_CodeValid reports problems as error-key strings rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using cyraVel.Common0708;
using abstraction;
using abstraction.tattva.winforms;
using cyraVel.Library0708;
using abstraction.tattva;

namespace cyraVel.Library0708
{
   [Serializable]
   public class GroupInfo
   {
      /// <summary>
      /// Starts as an empty array rather than null.
      /// </summary>
      public Mst_Cly_Group[] Groups = new Mst_Cly_Group[0];
   }

   [Serializable]
   [abstraction.tattva.sql.mysql5.MysqlTable(typeof(cs0708), abstraction.tattva.sql.mysql5.DatabaseEngine.InnoDB, Alias="Group")]
   public class Mst_Cly_Group : IComparable
   {
      #region Private Members
      private long mGrp_Id = -1;
      private string mGrp_Code = "";
      private string mGrp_Name = "";
      private string mGrp_Addrs = "";
      private string mGrp_Tel1 = "";
      private string mGrp_Tel2 = "";
      private string mGrp_Fax = "";
      private string mGrp_StdCd = "";
      /// <summary>
      /// Has no column attributes. It starts empty and is only replaced through the Categories
      /// setter.
      /// </summary>
      private Mst_Cly_Category[] mCategories = new Mst_Cly_Category[0];
      #endregion

      #region Constructors

      public Mst_Cly_Group()
      {
      }
      public Mst_Cly_Group(long pGrp_Id
			 , string pGrp_Code
			 , string pGrp_Name
			 , string pGrp_Addrs
			 , string pGrp_Tel1
			 , string pGrp_Tel2
			 , string pGrp_Fax
		)
      {
         mGrp_Id = pGrp_Id;
         mGrp_Code = pGrp_Code;
         mGrp_Name = pGrp_Name;
         mGrp_Addrs = pGrp_Addrs;
         mGrp_Tel1 = pGrp_Tel1;
         mGrp_Tel2 = pGrp_Tel2;
         mGrp_Fax = pGrp_Fax;
      }

      #endregion

      #region Properties

      [Data( 20 , NullValue = -1L )]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
		[abstraction.tattva.sql.mysql5.MysqlPrimaryKeyColumn(NotNull = true, AutoGenerate=true)]
      public long Grp_Id
      {
          get { return mGrp_Id; }
          set { mGrp_Id = value; }
      }

      /// <summary>
      /// The 6 given to Data here is the same width that CodeName pads the code to.
      /// </summary>
      [abstraction.tattva.csv.Csv()]
      [Data(6, NullValue = "")]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = true, Unique= true, Alias="Code")]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
      public string Grp_Code
      {
          get { return mGrp_Code; }
          set { mGrp_Code = value; }
      }

		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = true, Alias="N a m e")]
		[abstraction.tattva.csv.Csv()]
      [Data(40, NullValue = "")]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile= "csHelp0708.chm")]
      public string Grp_Name
      {
          get { return mGrp_Name; }
          set { mGrp_Name = value; }
      }

      [Data(140, NullValue = "")]
      [abstraction.tattva.csv.Csv()]
      [abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = false, Alias="Address")]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
      public string Grp_Addrs
      {
          get { return mGrp_Addrs; }
          set { mGrp_Addrs = value; }
      }

      [Data(7, NullValue = "")]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = false, Alias="Std.Code")]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
      public string Grp_StdCd
      {
          get { return mGrp_StdCd; }
          set { mGrp_StdCd = value; }
      }


      [Data(15, NullValue = "")]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = false, Alias="Telephone-1")]
      [abstraction.tattva.csv.Csv()]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
      public string Grp_Tel1
      {
          get { return mGrp_Tel1; }
          set { mGrp_Tel1 = value; }
      }


      [Data(15, NullValue = "")]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = false, Alias="Telephone-2")]
      [abstraction.tattva.csv.Csv()]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
      public string Grp_Tel2
      {
          get { return mGrp_Tel2; }
          set { mGrp_Tel2 = value; }
      }

      [Data(15, NullValue = "")]
		[abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = false, Alias="F a x")]
      [abstraction.tattva.csv.Csv()]
      [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
      public string Grp_Fax
      {
          get { return mGrp_Fax; }
          set { mGrp_Fax = value; }
      }
		/// <summary>
		/// Pads the code to six characters so the names line up. For example, GENRL becomes "GENRL
		/// - General Group" with two spaces before the dash. A code longer than six characters is
		/// not cut.
		/// </summary>
		public string CodeName
		{
			get{return Grp_Code.PadRight(6) + " - " + Grp_Name;}
		}
      public Mst_Cly_Category[] Categories
      {
         get{ return mCategories;}
         set{ mCategories = value;}
      }

      #endregion

      /// <summary>
      /// dic must be keyed by group id. Each item whose Grp_Id is found gets that group's code and
      /// name. Items with an unknown id keep their current values.
      /// </summary>
      public static void AssignGrpDetails<T>(Dictionary<long, Mst_Cly_Group> dic, T[] pGrps)
         where T:iGrpDetails
      {
         Mst_Cly_Group grp = null;
         iGrpDetails iGrp;
         foreach(T grpData in pGrps)
         {
            iGrp = (iGrpDetails)grpData;
            if(dic.TryGetValue(iGrp.Grp_Id, out grp))
            {
               iGrp.Grp_Code = grp.Grp_Code;
               iGrp.Grp_Name = grp.Grp_Name;
            }
         }
      }
      /// <summary>
      /// Finds each record's group through its customer: Cust_Id locates the Mst_Cly_Off in
      /// dicClients, and that client's Grp_Id indexes dic. A record is left unchanged when its
      /// Cust_Id is -1, the customer is unknown, or the customer's Grp_Id is -1. dic must hold
      /// every group a found customer points to, because the indexer throws KeyNotFoundException
      /// otherwise.
      /// </summary>
      public static void AssignCustDetails(Dictionary<long, Mst_Cly_Group> dic, Dictionary<long, Mst_Cly_Off> dicClients, IEnumerable<iGrpDetails> pCusts)
      {
         Mst_Cly_Off client = null;
         Mst_Cly_Group grp;
         foreach(iGrpDetails grpData in pCusts)
         {
            if((grpData.Cust_Id != -1) && (dicClients.TryGetValue(grpData.Cust_Id, out client) && client.Grp_Id !=-1))
            {
               grp = dic[client.Grp_Id];
               grpData.Grp_Id = client.Grp_Id;
               grpData.Grp_Name = grp.Grp_Name;
               grpData.Grp_Code = grp.Grp_Code;
            }
         }
      }

      /// <summary>
      /// Seed rows: one group with id 1 and code GENRL. The null arguments set its address, phones
      /// and fax to null, not to the empty defaults.
      /// </summary>
      static Mst_Cly_Group[] sMstInitialData = new Mst_Cly_Group[0];
      static Mst_Cly_Group()
      {
         List<Mst_Cly_Group> lmstData = new List<Mst_Cly_Group>();
         Mst_Cly_Group mstData = null;
         
         mstData = new Mst_Cly_Group(1,"GENRL", "General Group",null,null,null,null);
         lmstData.Add(mstData);

         sMstInitialData = lmstData.ToArray();
      }
      /// <summary>
      /// Returns the same shared static array on every call, so a change made to one of its items
      /// is seen by every caller.
      /// </summary>
      [InitialData()]
      public static Mst_Cly_Group[] InitialMstData
      {
         get{return sMstInitialData;}
      }
      /// <summary>
      /// Overload that collects errors into a new list. An empty list means the code passed every
      /// check.
      /// </summary>
      public static List<string> IsGrp_CodeValid(string pNewValue, long pCurrGrpId, Mst_Cly_Group[] pGroups)
      {
         List<string> errs = new List<string>();
         IsGrp_CodeValid(pNewValue, pCurrGrpId, pGroups, errs);
         return errs;
      }
      /// <summary>
      /// The checks run in order (content, then alphanumeric characters, then uniqueness) and stop
      /// at the first failure, so at most one error key is added. The group whose Grp_Id equals
      /// pCurrGrpId is skipped, which lets an edited group keep its own code; with -1, as for an
      /// unsaved group, every saved group is compared. The comparison is case-sensitive.
      /// </summary>
      public static void IsGrp_CodeValid(string pNewValue, long pCurrGrpId, Mst_Cly_Group[] pGroups, List<string> pErrors)
      {
         bool isValid = true;
         if(isValid)
         {
            if(!FormatHelper.hasContent(pNewValue))
            {
               isValid = false;
               pErrors.Add("Err.Group.GrpCodeIsEmpty");
            }
         }
         if(isValid)
         {
            if(!FormatHelper.isValidString(pNewValue, FormatHelper.alphaNumeric))
            {
               isValid = false;
               pErrors.Add("Err.Group.GrpCodeHasInvalidChars");
            }
         }
         if(isValid)
         {
            if(pGroups != null)
            {
               foreach(Mst_Cly_Group group in pGroups)
               {
                  if(group.Grp_Id != pCurrGrpId) 
                  {
                     if(group.Grp_Code.Equals(pNewValue)) 
                     {
                        isValid = false;
                        pErrors.Add("Err.Group.GrpCodeIsNotUnique");
                        return;//group code not unique
                     }
                  }
               }
            }
         }
      }
      public static bool IsGroupCodeDuplicate(string pNewCode)
      {
         bool retValue = false;
         return retValue;
      }

      /// <summary>
      /// Orders groups by code. Any other object, including null, gives 1, which places this group
      /// after it.
      /// </summary>
      public int CompareTo(object obj)
      {
         int result = 1;
         if( obj is Mst_Cly_Group)
         {
            Mst_Cly_Group group = (Mst_Cly_Group) obj;
            result = this.Grp_Code.CompareTo(group.Grp_Code);
         }
         return result;
      }
   }
}
