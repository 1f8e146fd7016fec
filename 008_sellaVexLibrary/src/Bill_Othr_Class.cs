/*
 * Defines a persisted bill line, keyed by its parent bill's four key fields plus a line counter,
 * and a list type that filters and sorts such lines. ConstructGridDisplayData builds grid rows
 * with one row per master particular. It reuses an existing line when the counters match, and
 * otherwise creates a blank line from the master's description, tax flag and category. The
 * collection keeps lines with a positive amount and orders lines by counter, by company counter
 * then category, or by category alone.
 */
using System;
using System.Collections.Generic;
using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace sellaVex.Library
{
    [MysqlTableAttribute(typeof(fendaVia), DatabaseEngine.InnoDB)]
    [Serializable]
    public class Bill_Othr
    {
        /// <summary>
        /// Starts at -1 until a parent bill's counter is assigned.
        /// </summary>
        private long mCo_Ctr        = -1; /* FOREIGN KEY REF Bill_Mn */
        private int mBl_Fin_Yr;
        private string mBl_Srl      = "";
        private int mBl_No;
        private int mBl_Ctr;
        private string mBl_Desc     = "";
        private int mBl_STx_Yn;
        private double mBl_Amt;
        private string mCateg       = "";


        /// <summary>
        /// Output follows pMstItms in order and length, and lines in pItems whose Bl_Ctr matches no
        /// master are dropped. A linear scan takes the first line with an equal counter. Example:
        /// masters with Ctr 1, 2, 3 and items with counters 2 and 5 give [new 1, item 2, new 3].
        /// </summary>
        public static Bill_Othr[] ConstructGridDisplayData(Bill_Othr[] pItems, Mst_Byl_Partic[] pMstItms)
        {
            List<Bill_Othr> lBillOthrItems = new List<Bill_Othr>();
            Bill_Othr lItem;
            foreach (Mst_Byl_Partic mst in pMstItms)
            {
                lItem = null;
                foreach (Bill_Othr itm in pItems)
                {
                    if (itm.Bl_Ctr.Equals(mst.Ctr))
                    {
                        lItem = itm;
                        break;
                    }
                }

                if (lItem == null)
                {
                    // New lines keep a zero amount and a Co_Ctr of -1, and none of the four bill
                    // key fields are set here.
                    lItem                   = new Bill_Othr();
                    lItem.Bl_Ctr          = mst.Ctr;
                    lItem.Bl_Desc         = mst.Bl_Desc;
                    lItem.Bl_STx_Yn          = mst.Bl_STx_YN;
                    lItem.Categ             = mst.Bl_Categ;
                }

                // A matched line is added by reference, so editing the returned row also changes
                // the element in pItems.
                lBillOthrItems.Add(lItem);
            }

            return lBillOthrItems.ToArray();
        }

        public Bill_Othr()
        { }

        /// <summary>
        /// These four properties form a composite primary key that also references Bill_Mn, with
        /// Cascade given for both reference rules.
        /// </summary>
        [MysqlReferenceColumnAttribute(typeof(Bill_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true),
            Data(20)]
        public long Co_Ctr 
        { 
            get { return mCo_Ctr; } 
            set { mCo_Ctr = value; } 
        }

        [MysqlReferenceColumnAttribute(typeof(Bill_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true),
            Data(4)]
        public int Bl_Fin_Yr 
        { 
            get { return mBl_Fin_Yr; } 
            set { mBl_Fin_Yr = value; } 
        }

        [MysqlReferenceColumnAttribute(typeof(Bill_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true),
            Data(1)]
        public string Bl_Srl 
        { 
            get { return mBl_Srl; } 
            set { mBl_Srl = value; } 
        }

        [MysqlReferenceColumnAttribute(typeof(Bill_Mn), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true),
            Data(5)]
        public int Bl_No 
        { 
            get { return mBl_No; } 
            set { mBl_No = value; } 
        }

        /// <summary>
        /// Completes the primary key, telling lines within one bill apart.
        /// </summary>
        [MysqlPrimaryKeyColumn(NotNull=true)]
        [Data(2)]
        public int Bl_Ctr 
        { 
            get { return mBl_Ctr; } 
            set { mBl_Ctr = value; } 
        }
        
        [MysqlColumn(NotNull=true)]
        [Data(240, NullValue="")]
        public string Bl_Desc 
        { 
            get { return mBl_Desc; } 
            set { mBl_Desc = value; } 
        }

        [MysqlColumn(NotNull = true)]
        [Data(1, NullValue=0)]
        public int Bl_STx_Yn 
        { 
            get { return mBl_STx_Yn; } 
            set { mBl_STx_Yn = value; } 
        }

        [MysqlColumn(NotNull=true)]
        [Data(15, Decimals=2, NullValue=0.0)]
        public double Bl_Amt 
        { 
            get { return mBl_Amt; } 
            set { mBl_Amt = value; } 
        }

        [MysqlColumn(NotNull=false)]
        [Data(7, NullValue="")]
        public string Categ 
        { 
            get { return this.mCateg; }
            set { mCateg = value; }
        }


        /// <summary>
        /// Joins the four parent key fields with colons. For example, Co_Ctr 7, Bl_Fin_Yr 5, serial
        /// "A" and number 15 give "7:5:A:15".
        /// </summary>
        public string BillMainKey
        {
            get
            {
                return Convert.ToString(Co_Ctr) + ":" + Convert.ToString(Bl_Fin_Yr) +
                            ":" + Bl_Srl + ":" + Convert.ToString(Bl_No);
            }
        }
    }




    /* BillOthrColln */
    public class BillOthrColln : List<Bill_Othr>
    {
        /// <summary>
        /// Returns a new array of lines with Bl_Amt above zero, so zero and negative amounts are
        /// left out. The collection itself is unchanged.
        /// </summary>
        public Bill_Othr[] Filter()
        {
            List<Bill_Othr> lBillOthr = new List<Bill_Othr>();
            foreach (Bill_Othr bo in this)
            {
                if (bo.Bl_Amt > 0)
                {
                    lBillOthr.Add(bo);
                }
            }

            return lBillOthr.ToArray();
        }

        public void SortByCounter()
        {
            this.Sort(this.CompareByCounter);
        }

        /// <summary>
        /// The sign of the counter difference gives ascending Bl_Ctr order. For example, counters 3
        /// and 5 give -2, so 3 sorts first.
        /// </summary>
        public int CompareByCounter(Bill_Othr lFirst, Bill_Othr lSecond)
        {
            return lFirst.Bl_Ctr-lSecond.Bl_Ctr;
        }


        public void SortByCoCtrCateg()
        {
            this.Sort(this.SortByCoCtrCateg);
        }

        /// <summary>
        /// Compares Co_Ctr, and only on a tie falls back to the Categ comparison below.
        /// </summary>
        public int SortByCoCtrCateg(Bill_Othr lFirst, Bill_Othr lSecond)
        {
            int lRetVal = lFirst.Co_Ctr.CompareTo(lSecond.Co_Ctr);
            if (lRetVal == 0)
            {
                lRetVal = this.SortByCateg(lFirst, lSecond);
            }
            return lRetVal;
        }

        public void SortByCateg()
        {
            this.Sort(this.SortByCateg);
        }

        /// <summary>
        /// Uses string CompareTo, which is culture-sensitive. Categ defaults to an empty string,
        /// but a null on lFirst would throw.
        /// </summary>
        public int SortByCateg(Bill_Othr lFirst, Bill_Othr lSecond)
        {
            return lFirst.Categ.CompareTo(lSecond.Categ);
        }
    }
}
