/*
 * Holds bill headers in a list and offers lookup, filters and orderings over them, plus an options
 * object for the highest-bill-number query. The indexer finds the bill an adjustment belongs to,
 * and each filter returns a new collection of matching bills. Each sort reorders this list in
 * place with a comparison chain that ends in the bill numbering order. Sorting by client code
 * first passes the bills and a client dictionary to Mst_Cly_Off.AssignCustDetails, then compares
 * Cust_Cd.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using cyraVel.Library0708;

namespace sellaVex.Library
{
    public class BillsColl : List<Bill_Mn>
    {
        public BillsColl() { }

        public BillsColl(IEnumerable<Bill_Mn> pBills) : base(pBills)
        { }


        /// <summary>
        /// Returns the first bill for which pAdj.BelongsTo is true, or null when none matches.
        /// </summary>
        public Bill_Mn this[BylRcpt_Adj pAdj]
        {
            get
            {
                Bill_Mn lBill = null;
                foreach (Bill_Mn bill in this)
                {
                    if (pAdj.BelongsTo(bill))
                    {
                        lBill = bill;
                        break;
                    }
                }

                return lBill;
            }
        }

        /// <summary>
        /// Each filter returns a new collection holding the same bill objects and leaves this list
        /// unchanged.
        /// </summary>
        public BillsColl FilterByCoCtrCustId(long pCoCtr, long pCustId)
        {
            BillsColl lBillsCollection = new BillsColl();
            foreach (Bill_Mn bill in this)
            {
                if (bill.Co_Ctr == pCoCtr && bill.Cust_Id == pCustId)
                {
                    lBillsCollection.Add(bill);
                }
            }

            return lBillsCollection;
        }

        public BillsColl FilterByCoCtr(long pCoCtr)
        {
            BillsColl lBillsCollection = new BillsColl();
            foreach (Bill_Mn bill in this)
            {
                if (bill.Co_Ctr == pCoCtr)
                {
                    lBillsCollection.Add(bill);
                }
            }

            return lBillsCollection;
        }
        
        public BillsColl FilterByCustId(long pCustId)
        {
            BillsColl lBillsCollection = new BillsColl();
            foreach (Bill_Mn bill in this)
            {
                if (bill.Cust_Id == pCustId)
                {
                    lBillsCollection.Add(bill);
                }
            }

            return lBillsCollection;
        }

        /// <summary>
        /// Both bounds are inclusive, so a bill dated exactly pFrom or pTo is kept.
        /// </summary>
        public BillsColl FilterByFromToDate(DateTime pFrom, DateTime pTo)
        {
            BillsColl lBillsCollection = new BillsColl();
            foreach (Bill_Mn bill in this)
            {
                if (bill.Bl_Dt >= pFrom && bill.Bl_Dt <= pTo)
                {
                    lBillsCollection.Add(bill);
                }
            }
            
            return lBillsCollection;
        }

        /// <summary>
        /// An empty pSrl means no serial filter and copies every bill. A null pSrl throws on the
        /// Equals call.
        /// </summary>
        public BillsColl FilterBySrl(string pSrl)
        {
            BillsColl lBillsCollection = new BillsColl();
            if (!pSrl.Equals(String.Empty))
            {
                foreach (Bill_Mn bill in this)
                {
                    if (bill.Bl_Srl.Equals(pSrl))
                    {
                        lBillsCollection.Add(bill);
                    }
                }
            }
            else
            {
                lBillsCollection.AddRange(this);
            }
            return lBillsCollection;
        }

        
        /// <summary>
        /// The assignment call must come before the sort because the comparison reads Cust_Cd from
        /// each bill.
        /// </summary>
        public void SortByClientCd(Dictionary<long, Mst_Cly_Off> pDicClients)
        {
            Mst_Cly_Off.AssignCustDetails<Bill_Mn>(pDicClients, this.ToArray());
            Sort(SortByClientCd);
        }

        /// <summary>
        /// Ties on Cust_Cd fall back to bill numbering, and any nonzero result is clamped to -1 or
        /// 1. For example, 5 becomes 1.
        /// </summary>
        private int SortByClientCd(Bill_Mn lFirst, Bill_Mn lSecond)
        {
            int lRetVal = lFirst.Cust_Cd.CompareTo(lSecond.Cust_Cd);
            if (lRetVal == 0)
            {
                lRetVal = SortByBillNumbering(lFirst, lSecond);
            }

            if (lRetVal != 0)
            {
                if (lRetVal < 0)
                {
                    lRetVal = -1;
                }
                else
                {
                    lRetVal = 1;
                }
            }

            return lRetVal;
        }
        

        public void SortByBillNumbering()
        {
            Sort(SortByBillNumbering);
        }

        /// <summary>
        /// Compares Co_Ctr, then Bl_Fin_Yr, Bl_Srl and Bl_No, reading each field only when all the
        /// earlier ones tie.
        /// </summary>
        private int SortByBillNumbering(Bill_Mn lFirst, Bill_Mn lSecond)
        {
            int lRetVal = lFirst.Co_Ctr.CompareTo(lSecond.Co_Ctr);
            if (lRetVal == 0)
            {
                lRetVal = lFirst.Bl_Fin_Yr.CompareTo(lSecond.Bl_Fin_Yr);
                if (lRetVal == 0)
                {
                    lRetVal = lFirst.Bl_Srl.CompareTo(lSecond.Bl_Srl);
                    if (lRetVal == 0)
                    {
                        lRetVal = lFirst.Bl_No.CompareTo(lSecond.Bl_No);
                    }
                }
            }

            return lRetVal;
        }


        public void SortByBillDate()
        {
            Sort(SortByBillDate);
        }


        /// <summary>
        /// Bills with equal Bl_Dt fall back to the numbering order, so their relative order does
        /// not depend on the unstable List.Sort.
        /// </summary>
        public int SortByBillDate(Bill_Mn lFirst, Bill_Mn lSecond)
        {
            int lRetVal = lFirst.Bl_Dt.CompareTo(lSecond.Bl_Dt);
            if (lRetVal == 0)
            {
                lRetVal = SortByBillNumbering(lFirst, lSecond);
            }
            return lRetVal;
        }

        
        public void SortByCoCtr()
        {
            Sort(SortByCoCtr);
        }


        /// <summary>
        /// Only Co_Ctr is compared. Because List.Sort is unstable, bills that share a counter can
        /// end up in any relative order.
        /// </summary>
        public int SortByCoCtr(Bill_Mn lFirst, Bill_Mn lSecond)
        {
            return lFirst.Co_Ctr.CompareTo(lSecond.Co_Ctr);
        }
    }



    /// <summary>
    /// This is the argument type of BillMaxBillNo on both the data manager and remote server
    /// interfaces, and it is marked Serializable.
    /// </summary>
    [Serializable]
    public class MaxBillNoOpts
    {
        public long mCoCtr = -1;
        /// <summary>
        /// These defaults are overwritten by the constructor, which sets all three fields.
        /// </summary>
        public int mFinYr = cyraVel.Common0708.Constants.SYr;
        public string mSerial;

        public MaxBillNoOpts(long pCoCtr, int pFinYr, string pSerial)
        {
            this.mCoCtr = pCoCtr;
            this.mFinYr = pFinYr;
            this.mSerial = pSerial;
        }
    }
}
