/*
 * Holds a description, an amount, a code and a debit/credit flag, and can copy part of them into a
 * parameter object.
 */
using System;
using cyraVel.Library0708;

namespace cs_Fa.Library0708
{
    public class FaItItem
    {
        public string Desc = string.Empty;

        public string PFixCd = string.Empty;

        public int Dr_Cr = 0;

        public Double Amount = 0;

        public FaItItem(string pDesc, double pAmt, string pFixCd, int pDrCr)
        {
            Desc = pDesc;
            Amount = pAmt;
            PFixCd = pFixCd;
            Dr_Cr = pDrCr;
        }

        /// <summary>
        /// Only Amount and PFixCd are copied into the new T; Desc and Dr_Cr are left out.
        /// </summary>
        public T Export<T>() where T: cyraVel.Library0708.iParameterObject, new()
        {
            T iParam = new T();
            iParam.P_Amount = this.Amount;
            iParam.P_Fix_Cd = this.PFixCd;
            return iParam;
        }
    }
}
