/*
 * A list of voucher headers with a helper for the highest voucher number and two in-place sorts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cyraVel.Common0708;
using cyraVel.Library0708;
using abstraction.tattva;

namespace cs_Fa.Library0708
{
    public class FaClyTransColl : List<Fa_Cly_Tran_Mn>
    {
        public FaClyTransColl() { }
        public FaClyTransColl(IEnumerable<Fa_Cly_Tran_Mn> pAccounts) : base(pAccounts) { }

        public int MaxVoucherNo
        {
            get
            {
                // Starting at 0 means an empty list, or one holding only negative numbers, yields
                // 0.
                int lToReturn = 0;
                foreach (var lCurr in this)
                {
                    lToReturn = Math.Max(lToReturn, lCurr.Vchr_No);
                }
                return lToReturn;
            }
        }

        public void SortByDate() { Sort(SortByDate); }
        private int SortByDate(Fa_Cly_Tran_Mn lFirst, Fa_Cly_Tran_Mn lSecond)
        {
            // Equal dates fall back to voucher number; List.Sort is unstable, so items equal in
            // both may swap.
            int lToReturn = lFirst.Vchr_Date.CompareTo(lSecond.Vchr_Date);
            if (lToReturn == 0)
            {
                lToReturn = lFirst.Vchr_No.CompareTo(lSecond.Vchr_No);
            }
            return lToReturn;
        }

        public void SortByNo() { Sort(SortByNo); }
        private int SortByNo(Fa_Cly_Tran_Mn lFirst, Fa_Cly_Tran_Mn lSecond)
        {
            return lFirst.Vchr_No.CompareTo(lSecond.Vchr_No);
        }
    }
}
