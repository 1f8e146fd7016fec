/*
 * Billing report entry points. Bill and Receipt take the selected records and a flag for
 * displaying the report, while the register and reminder reports take no arguments.
 */
using System;
using cyraVel.Library0708;

namespace sellaVex.Library
{
    public interface iBillingReportManager
    {
        void Bill(Boolean pDisplayReport, Bill_Mn[] pSelectedBills);
        void Receipt(Boolean pDisplayReport, Rcpt_Mn[] pSelectedRcpts, long pCoCtr);
        void BillRegister();
        void PndgBillReg();
        void PymntReminder();
        void SrvcTaxChargedReg();
        void ClyNotBilled();
        void RcptRegister();
        void SrvcTaxCollctdReg();
        void AdjRegister();
        void Bill4Categ();
    }
}
