/*
 * A serializable bundle of groups, accounts, voucher headers, lines and narrations, with helpers
 * to restamp keys and to attach lines to their headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace cs_Fa.Library0708
{
    [Serializable]
    public class TranInfo
    {
        public Fa_Cly_Group[] MstClyGrp = new Fa_Cly_Group[0];
        public Fa_Cly_Acc[] MstClyAcc = new Fa_Cly_Acc[0];
        public Fa_Cly_Tran_Mn[] TranMns = new Fa_Cly_Tran_Mn[0];
        public Fa_Cly_Tran_Othr[] TranOthrs = new Fa_Cly_Tran_Othr[0];
        public Fa_Mst_Nrrtn[] MstNrrtn = new Fa_Mst_Nrrtn[0];
        public cyraVel.Library0708.Mst_Partic[] MasterParticNotes = new cyraVel.Library0708.Mst_Partic[0];

        /// <summary>
        /// Gives every header the customer and year, and gives every line its header's voucher
        /// number, the same customer and year, and a counter that restarts at 1 for each header.
        /// </summary>
        public void SetDefaults(long pCustId, int pYear)
        {
            int lCtr = 1;
            foreach (var lCurr in this.TranMns)
            {
                lCurr.Cust_Id = pCustId;
                lCurr.Year_CN = pYear;
                lCtr = 1;
                foreach (var lOther in lCurr.OtherItems)
                {
                    lOther.Vchr_No = lCurr.Vchr_No;
                    lOther.Cust_Id = pCustId;
                    lOther.Year_CN = pYear;
                    lOther.Ctr = lCtr++;
                }
            }
        }

        /// <summary>
        /// Groups the lines by MnKeyString and replaces each header's OtherItems with its group. A
        /// header with no lines gets an empty array, a line whose key matches no header makes the
        /// dictionary throw KeyNotFoundException, and headers that share a key share one group.
        /// </summary>
        public void SetOtherItems(Fa_Cly_Tran_Othr[] pOtherItems)
        {
            Dictionary<string, FaClyTransOthrColl> lDicColls = new Dictionary<string, FaClyTransOthrColl>();
            foreach (var lCurrTranMn in this.TranMns)
	        {
                lDicColls[lCurrTranMn.MnKeyString] = new FaClyTransOthrColl();
	        }
            foreach (var lCurrOthr in pOtherItems)
            {
                lDicColls[lCurrOthr.MnKeyString].Add(lCurrOthr);
            }

            foreach (var lCurrTranMn in this.TranMns)
	        {
                lCurrTranMn.OtherItems = lDicColls[lCurrTranMn.MnKeyString].ToArray();
	        }
        }
    }
}
