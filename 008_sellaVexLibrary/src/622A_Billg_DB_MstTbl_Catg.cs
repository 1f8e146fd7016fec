/*
 * Defines the billing category master table, seeded with seven tax categories, and a list type
 * that finds a category by its code. The static constructor builds the seed rows once, each with a
 * code, a counter from 1 to 7 and a description, and InitialMstData returns them.
 */
using System;
using System.Collections.Generic;
using System.Web;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;

namespace sellaVex.Library
{
    [Serializable]
    [MysqlTable(typeof(fendaVia), DatabaseEngine.InnoDB)]
    public class Mst_Byl_Catgory
    {
        /// <summary>
        /// Empty until the static constructor fills it, so InitialMstData never returns null.
        /// </summary>
        private static Mst_Byl_Catgory[] sMstInitialData = new Mst_Byl_Catgory[0];
        [InitialData]
        public static Mst_Byl_Catgory[] InitialMstData
        {
            get { return sMstInitialData; }
        }
        /// <summary>
        /// Counters run from 1 to 7 in the order rows are added here, which is what
        /// MstCategInfo.SetCtr would assign for this order.
        /// </summary>
        static Mst_Byl_Catgory()
        {
            List<Mst_Byl_Catgory> lstMstData = new List<Mst_Byl_Catgory>();
            Mst_Byl_Catgory lByl_Catg = null;
            
            lByl_Catg = new Mst_Byl_Catgory("IT", 1, "Income Tax");
            lstMstData.Add(lByl_Catg);

            lByl_Catg = new Mst_Byl_Catgory("GT", 2, "Gift Tax");
            lstMstData.Add(lByl_Catg);

            lByl_Catg = new Mst_Byl_Catgory("ST", 3, "Sales Tax");
            lstMstData.Add(lByl_Catg);

            lByl_Catg = new Mst_Byl_Catgory("SRVTX", 4, "Service Tax");
            lstMstData.Add(lByl_Catg);

            lByl_Catg = new Mst_Byl_Catgory("TDS", 5, "T. D. S.");
            lstMstData.Add(lByl_Catg);

            lByl_Catg = new Mst_Byl_Catgory("WT", 6, "Wealth Tax");
            lstMstData.Add(lByl_Catg);

            lByl_Catg = new Mst_Byl_Catgory("OTH", 7, "Others");
            lstMstData.Add(lByl_Catg);

            sMstInitialData = lstMstData.ToArray();
        }
        #region "Member Variables"

        private string mCatgory_Code = "";        
        private string mCatgory_Desc = "";
        private int mCtr;

        #endregion

        #region "Constructors"
        /// <summary>
        /// Leaves the code and description empty and Ctr at 0, the value declared as Ctr's
        /// NullValue.
        /// </summary>
        public Mst_Byl_Catgory()
        {
        }

        public Mst_Byl_Catgory(string pCatgory_Code, int pCtr, string pCatgory_Desc)
        {
            mCatgory_Code = pCatgory_Code;
            mCtr = pCtr;
            mCatgory_Desc = pCatgory_Desc;
        }
        #endregion

        #region "Properties"

        /// <summary>
        /// Both Catgory_Code and Ctr carry MysqlPrimaryKeyColumn, so the key spans code and counter
        /// together.
        /// </summary>
        [Data(10, NullValue = "")]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public string Catgory_Code
        {
            get { return mCatgory_Code; }
            set { mCatgory_Code = value; }
        }
        
        [Data(2, NullValue = 0)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Ctr
        {
            get { return mCtr; }
            set { mCtr = value; }
        }
        
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        public string Catgory_Desc
        {
            get { return mCatgory_Desc; }
            set { mCatgory_Desc = value; }
        }
        #endregion
    }

    public class MstCatgryColl : List<Mst_Byl_Catgory>
    {
        /// <summary>
        /// Returns the first category whose code matches and stops there, or null if none matches.
        /// The match uses the ordinal, case-sensitive string comparison, so "it" does not find
        /// "IT".
        /// </summary>
        public Mst_Byl_Catgory this[string pCtgCd]
        {
            get
            {
                Mst_Byl_Catgory lRetCatg = null;

                foreach (Mst_Byl_Catgory lCatg in this)
                {
                    if (lCatg.Catgory_Code == pCtgCd) { lRetCatg = lCatg; break; }
                }
                return lRetCatg;
            }
        }
    }
}
