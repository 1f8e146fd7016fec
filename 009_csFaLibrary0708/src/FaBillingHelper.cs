/*
 * Turns billing-company records and their bills, receipts and adjustments into accounting
 * vouchers, collects them in mBillingTrans and creates one party account per customer in
 * mdicPartyAcc along the way. ProcessBillingData walks the companies in step with their billing
 * data and picks one of two paths. On the mercantile path, bills are booked as fees and receipts
 * settle the party account. On the cash path, fees are booked only when a receipt is posted. Every
 * path finds its ledger accounts through mAccTypeClfn and takes the year from FaHelper.YearCN, and
 * nothing in this class clears either collection between calls.
 */
using System.Collections.Generic;
using System.Linq;
using sellaVex.Library;
using cyraVel.Library0708;
using cyraVel.Common0708;

namespace cs_Fa.Library0708
{
    public class FaBillingHelper
    {
        /// <summary>
        /// Supplies the year stamped on every voucher and the accounts from which mAccTypeClfn is
        /// built.
        /// </summary>
        FaHelper mFaHelper = null;
        /// <summary>
        /// Maps account types (PRF, STX, ECS, TDS, CSH, SDR) and bank codes to ledger accounts;
        /// every voucher path reads its account codes from here.
        /// </summary>
        internal AccountTypeClfn mAccTypeClfn;
        /// <summary>
        /// Party accounts keyed by customer id, filled by ProcessPartyAcc so that each customer
        /// gets at most one account however many vouchers mention it.
        /// </summary>
        internal Dictionary<long, Fa_Cly_Acc> mdicPartyAcc = new Dictionary<long, Fa_Cly_Acc>();
        /// <summary>
        /// Clients by id; the mercantile paths skip any bill or receipt whose customer is absent
        /// here.
        /// </summary>
        Dictionary<long, Mst_Cly_Off> mdicClients = null;
        /// <summary>
        /// Customers whose bills were skipped because they are absent from mdicClients; the key and
        /// the value are both the customer id, so repeats collapse into one entry.
        /// </summary>
        Dictionary<long, long> mdicMissingClients = null;
        /// <summary>
        /// Receives every voucher built by the methods below, in the order they are built.
        /// </summary>
        internal FaClyTransColl mBillingTrans = new FaClyTransColl();

        public FaBillingHelper(Dictionary<long, Mst_Cly_Off> pClients, FaHelper pFaHelper)
        {
            mFaHelper = pFaHelper;
            mAccTypeClfn = new AccountTypeClfn(pFaHelper.FaClyAccs);
            mdicClients = pClients;
            mdicMissingClients = new Dictionary<long, long>();
        }

        public AccountTypeClfn AccTypeClfn { get { return mAccTypeClfn; } }
        public Dictionary<long, Fa_Cly_Acc> PartyAccs { get { return mdicPartyAcc; } }

        /// <summary>
        /// Company i is paired with pBillingData[i], so the two arrays must be parallel and
        /// pBillingCo must be at least as long as pBillingData. When the account classification is
        /// not valid, nothing is produced. Mercantile companies get their bill vouchers before
        /// their receipt vouchers; other companies go through cash receipts only, and their bills
        /// are never read.
        /// </summary>
        public void ProcessBillingData(Mst_Byl_Co[] pBillingCo, AdjInfo[] pBillingData)
        {
            if (AccTypeClfn.AccountsAreValid)
            {
                for (int i = 0; i < pBillingData.Length; i++)
                {
                    Mst_Byl_Co lMake = pBillingCo[i];
                    AdjInfo lCurrentBylInfo = pBillingData[i];
                    RcptsColl lRcptsColl = new RcptsColl(lCurrentBylInfo.Rcpts);
                    AdjColl lAdjColl = new AdjColl(lCurrentBylInfo.AdjMn);

                    if (lMake.Cash_Merc == AccgSystem.Merc)
                    {
                        BillsColl lBillsColl = new BillsColl(lCurrentBylInfo.Bills);
                        MercBills(lMake, lBillsColl);
                        MercRcpts(lMake, lRcptsColl, lAdjColl);
                    }
                    else
                    {
                        CashRcpts(lMake, lRcptsColl, lAdjColl);
                    }
                }
            }
        }

        #region Mercantile...
        private void MercBills(Mst_Byl_Co lCurrentCo, BillsColl lBillsColl)
        {
            lBillsColl.SortByBillDate();
            foreach (Bill_Mn lBillMn in lBillsColl)
            {
                if (mdicClients.ContainsKey(lBillMn.Cust_Id))
                {
                    string lNarration = "Professional Fees for services rendered";
                    Fa_Cly_Tran_Mn lTranMn = new Fa_Cly_Tran_Mn(lCurrentCo.Cust_Id, mFaHelper.YearCN, lBillMn.Bl_No, lBillMn.Bl_Dt,
                        lBillMn.Tot_Net, lNarration, 0);
                    // The prefix is the company prefix joined with the bill serial, so company
                    // prefix "B" and serial 12 give "B12".
                    lTranMn.Prefix = lCurrentCo.Prefix + lBillMn.Bl_Srl;
                    lTranMn.Suffix = lCurrentCo.Sufix;
                    FaClyTransOthrColl lOthers = new FaClyTransOthrColl();
                    // The party line carries account code -1 and names the customer through
                    // PartyAcc instead of a ledger account.
                    Fa_Cly_Tran_Othr lTranOthr = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lBillMn.Bl_No, -1, -1, 1, 0, lBillMn.Tot_Net, lNarration, string.Empty, UtilsDate.DateBad);
                    lTranOthr.PartyAcc = lBillMn.Cust_Id;
                    // Must run only for clients present in mdicClients, which the check above
                    // guarantees, because ProcessPartyAcc reads the client details from there.
                    ProcessPartyAcc(lBillMn.Cust_Id, lCurrentCo.Cust_Id);
                    lOthers.Add(lTranOthr);
                    long lAccCode = mAccTypeClfn.mAccounts[AccountTypes.PRF].Acc_Code;
                    // Item 2 credits professional fees with Tot_Bl. Each tax line below is
                    // credited separately, so the voucher balances with Tot_Net.
                    lTranOthr = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lBillMn.Bl_No, lAccCode, lAccCode, 2, 1, lBillMn.Tot_Bl, lNarration, string.Empty, UtilsDate.DateBad);
                    lOthers.Add(lTranOthr);

                    if (lBillMn.ServiceTax > 0)
                    {
                        lNarration = "Being Srvc.Tax on Profssnl.Fees transferred to STx.payable";
                        lAccCode = mAccTypeClfn.mAccounts[AccountTypes.STX].Acc_Code;
                        // Tax lines take the next sequence number from the list size, so numbering
                        // has no gaps whichever taxes are present: with service tax and education
                        // cess both positive they are 3 and 4; with only cess it is 3.
                        lTranOthr = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lBillMn.Bl_No, lAccCode, lAccCode, lOthers.Count + 1, 1, lBillMn.ServiceTax, lNarration, string.Empty, UtilsDate.DateBad);
                        lOthers.Add(lTranOthr);
                    }
                    if (lBillMn.EducCess > 0)
                    {
                        lNarration = "Being Eductn.Cess on Profssnl.Fees transferred to ECess payable";
                        lAccCode = mAccTypeClfn.mAccounts[AccountTypes.ECS].Acc_Code;
                        lTranOthr = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lBillMn.Bl_No, lAccCode, lAccCode, lOthers.Count + 1, 1, lBillMn.EducCess, lNarration, string.Empty, UtilsDate.DateBad);
                        lOthers.Add(lTranOthr);
                    }
                    // Higher education cess posts to the same ECS account as ordinary cess and
                    // reuses whichever narration was last assigned above.
                    if (lBillMn.EducCessHghr > 0)
                    {
                        lAccCode = mAccTypeClfn.mAccounts[AccountTypes.ECS].Acc_Code;
                        lTranOthr = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lBillMn.Bl_No, lAccCode, lAccCode, lOthers.Count + 1, 1, lBillMn.EducCessHghr, lNarration, string.Empty, UtilsDate.DateBad);
                        lOthers.Add(lTranOthr);
                    }

                    lTranMn.OtherItems = lOthers.ToArray();
                    mBillingTrans.Add(lTranMn);
                }
                else
                {
                    mdicMissingClients[lBillMn.Cust_Id] = lBillMn.Cust_Id;
                }
            }
        }

        /// <summary>
        /// Creates an SDR-type party account the first time a customer is seen, in the SDR
        /// account's group and with the client's name, billing address and PAN. Later calls for the
        /// same customer do nothing, so the file-number id from the first call is kept. The client
        /// must be in mdicClients, otherwise the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        private void ProcessPartyAcc(long pCustId, long pFileNoId)
        {
            Fa_Cly_Acc lPrtyAcc = null;
            if (!mdicPartyAcc.TryGetValue(pCustId, out lPrtyAcc))
            {
                long lFaGrpId = mAccTypeClfn.mAccounts[AccountTypes.SDR].Fa_Grp_Id;
                Mst_Cly_Off lCurrentClient = mdicClients[pCustId];
                lPrtyAcc = new Fa_Cly_Acc(pFileNoId, mFaHelper.YearCN, lFaGrpId, pCustId, lCurrentClient.FullName, lCurrentClient.Bill_Addrs,
                    lCurrentClient.Pan_No, 0, (int)AccountTypes.SDR, 0, 0, 0, 1, string.Empty);
                mdicPartyAcc[pCustId] = lPrtyAcc;
            }
        }

        /// <summary>
        /// A receipt counts only if its customer id is not -1, the client is known and MercRcptsBnk
        /// booked it. Because &amp;&amp; short-circuits, the bank voucher is always built before
        /// the TDS and discount vouchers, and an unknown bank code suppresses them.
        /// </summary>
        private void MercRcpts(Mst_Byl_Co lCurrentCo, RcptsColl lRcptsColl, AdjColl lAdjColl)
        {
            foreach (Rcpt_Mn lMain in lRcptsColl)
            {
                if (lMain.Cust_Id != -1 && mdicClients.ContainsKey(lMain.Cust_Id) &&  MercRcptsBnk(lCurrentCo, lMain))
                {
                    MercRcptsTdsDis(lCurrentCo, lMain, lAdjColl[lMain]);
                }
            }
        }

        private void MercRcptsTdsDis(Mst_Byl_Co pCurrentCo, Rcpt_Mn pMain, AdjColl pAdjColl)
        {
            foreach (BylRcpt_Adj lCurrAdj in pAdjColl)
            {
                if ((lCurrAdj.Tds_Dedctd > 0)
                  || (lCurrAdj.Adjstd_Amt > 0))
                {
                    string lNarration = "Being TDS deducted by client";
                    Fa_Cly_Tran_Mn lTranMn = new Fa_Cly_Tran_Mn(pCurrentCo.Cust_Id, mFaHelper.YearCN, pMain.Rcpt_No, pMain.Rcpt_Dt,
                        pMain.Rcpt_Amt, lNarration, 0);
                    lTranMn.Prefix = "R";
                    lTranMn.Suffix = "TDS";
                    FaClyTransOthrColl lOthers = new FaClyTransOthrColl();
                    Fa_Cly_Tran_Othr lTranOthr = null;
                    if (lCurrAdj.Adjstd_Amt > 0)
                    {
                        lNarration = "Being Fees adjusted as Discount";
                        long lAccCode = mAccTypeClfn.mAccounts[AccountTypes.PRF].Acc_Code;
                        lTranOthr = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, pMain.Rcpt_No, lAccCode, lAccCode, lOthers.Count + 1, 0, lCurrAdj.Adjstd_Amt, lNarration, string.Empty, UtilsDate.DateBad);
                        lOthers.Add(lTranOthr);
                    }
                    if (lCurrAdj.Tds_Dedctd > 0)
                    {
                        lNarration = "Being TDS deducted by Client";
                        long lAccCode = mAccTypeClfn.mAccounts[AccountTypes.TDS].Acc_Code;
                        lTranOthr = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, pMain.Rcpt_No, lAccCode, lAccCode, lOthers.Count + 1, 0, lCurrAdj.Tds_Dedctd, lNarration, string.Empty, UtilsDate.DateBad);
                        lOthers.Add(lTranOthr);
                    }

                    lNarration = "Being TDS deducted by Client";
                    // The party line carries the combined amount even when one of the two parts is
                    // zero.
                    lTranOthr = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, pMain.Rcpt_No, -1, -1, lOthers.Count + 1, 1, lCurrAdj.Tds_Dedctd + lCurrAdj.Adjstd_Amt, lNarration, string.Empty, UtilsDate.DateBad);
                    lTranOthr.PartyAcc = pMain.Cust_Id;
                    ProcessPartyAcc(pMain.Cust_Id, pCurrentCo.Cust_Id);
                    lOthers.Add(lTranOthr);

                    lTranMn.OtherItems = lOthers.ToArray();
                    mBillingTrans.Add(lTranMn);
                }
            }
        }

        /// <summary>
        /// For cheque payments the bank account matching Bnk_Cd is used, otherwise the cash
        /// account. An unknown bank code leaves no account, so nothing is booked and false is
        /// returned. Otherwise the method adds one two-line voucher: the bank or cash account, then
        /// the party account, each for the receipt amount.
        /// </summary>
        private bool MercRcptsBnk(Mst_Byl_Co pCurrentCo, Rcpt_Mn lMain)
        {
            Fa_Cly_Acc lCurrentAcc = null;

            if (lMain.PayModeChq)
            {
                if (mAccTypeClfn.mBankAccounts.ContainsKey(lMain.Bnk_Cd))
                    lCurrentAcc = mAccTypeClfn.mBankAccounts[lMain.Bnk_Cd];
            }
            else
            {
                lCurrentAcc = mAccTypeClfn.mAccounts[AccountTypes.CSH];
            }
            bool lToReturn = false;
            if (lCurrentAcc != null)
            {
                // Indexing mdicClients here relies on MercRcpts having checked the customer first.
                string lNarration = "Being Fees received from " + mdicClients[lMain.Cust_Id].FullName + ".";
                Fa_Cly_Tran_Mn lTranMn = new Fa_Cly_Tran_Mn(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lMain.Rcpt_Dt,
                    lMain.Rcpt_Amt, lNarration, 0);
                lTranMn.Prefix = "R";
                FaClyTransOthrColl lOthers = new FaClyTransOthrColl();
                Fa_Cly_Tran_Othr lTranOthr = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lCurrentAcc.Acc_Code,
                    lCurrentAcc.Acc_Code, 1, 0, lMain.Rcpt_Amt, lNarration, string.Empty, UtilsDate.DateBad);
                lOthers.Add(lTranOthr);

                long lAccCode = -1;
                lTranOthr = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lAccCode, lAccCode, 2, 1, lMain.Rcpt_Amt, lNarration, string.Empty, UtilsDate.DateBad);
                lTranOthr.PartyAcc = lMain.Cust_Id;
                ProcessPartyAcc(lMain.Cust_Id, pCurrentCo.Cust_Id);
                lOthers.Add(lTranOthr);

                lTranMn.OtherItems = lOthers.ToArray();
                mBillingTrans.Add(lTranMn);
                lToReturn = true;
            }
            return lToReturn;
        }
        #endregion Mercantile...

        #region Cash Basis...
        /// <summary>
        /// Unlike the mercantile path, receipts are not checked against known clients: a receipt
        /// from an unknown customer is still booked with a generic narration, and no party account
        /// is touched.
        /// </summary>
        private void CashRcpts(Mst_Byl_Co pCurrentCo, RcptsColl lRcptsColl, AdjColl lAdjColl)
        {
            foreach (Rcpt_Mn lMain in lRcptsColl)
            {
                if (CashRcptsBnk(pCurrentCo, lMain))
                {
                    CashRcptsTds(pCurrentCo, lMain, lAdjColl[lMain]);
                }
            }
        }

        /// <summary>
        /// Each adjustment with positive TDS becomes its own voucher of two lines for the TDS
        /// amount, the TDS account and then professional fees; Adjstd_Amt is not used on this path.
        /// </summary>
        private void CashRcptsTds(Mst_Byl_Co lCurrentCo, Rcpt_Mn lMain, AdjColl pAdjs)
        {
            foreach (var lCurr in pAdjs)
            {
                if (lCurr.Tds_Dedctd > 0)
                {
                    string lNarration = mdicClients.ContainsKey(lMain.Cust_Id) ? "Being TDS deducted by " + mdicClients[lMain.Cust_Id].FullName : "Being TDS deducted by client";
                    Fa_Cly_Tran_Mn lTranMn = new Fa_Cly_Tran_Mn(lCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lMain.Rcpt_Dt,
                        lMain.Rcpt_Amt, lNarration, 0);
                    lTranMn.Prefix = "R";
                    lTranMn.Suffix = "TDS";
                    FaClyTransOthrColl lOthers = new FaClyTransOthrColl();
                    long lAccCode = mAccTypeClfn.mAccounts[AccountTypes.TDS].Acc_Code;
                    Fa_Cly_Tran_Othr lTranOthr = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lAccCode, lAccCode, 1, 0, lCurr.Tds_Dedctd, lNarration, string.Empty, UtilsDate.DateBad);
                    lOthers.Add(lTranOthr);

                    lAccCode = mAccTypeClfn.mAccounts[AccountTypes.PRF].Acc_Code;
                    lTranOthr = new Fa_Cly_Tran_Othr(lCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lAccCode, lAccCode, 2, 1, lCurr.Tds_Dedctd, lNarration, string.Empty, UtilsDate.DateBad);
                    lOthers.Add(lTranOthr);

                    lTranMn.OtherItems = lOthers.ToArray();
                    mBillingTrans.Add(lTranMn);
                }
            }
        }

        /// <summary>
        /// Chooses the bank or cash account the same way as MercRcptsBnk, but the second line posts
        /// straight to professional fees, so the fees are recognised on receipt. It returns false
        /// when a cheque's bank code is unknown, which also stops the TDS vouchers for that
        /// receipt.
        /// </summary>
        private bool CashRcptsBnk(Mst_Byl_Co pCurrentCo, Rcpt_Mn lMain)
        {
            Fa_Cly_Acc lCurrentAcc = null;
            if (lMain.PayModeChq)
            {
                if (mAccTypeClfn.mBankAccounts.ContainsKey(lMain.Bnk_Cd))
                    lCurrentAcc = mAccTypeClfn.mBankAccounts[lMain.Bnk_Cd];
            }
            else
            {
                lCurrentAcc = mAccTypeClfn.mAccounts[AccountTypes.CSH];
            }
            bool lToReturn = false;
            if (lCurrentAcc != null)
            {
                string lNarration = mdicClients.ContainsKey(lMain.Cust_Id) ? "Being Fees received from " + mdicClients[lMain.Cust_Id].FullName + "." : "Being Fees received.";
                Fa_Cly_Tran_Mn lTranMn = new Fa_Cly_Tran_Mn(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lMain.Rcpt_Dt,
                    lMain.Rcpt_Amt, lNarration, 0);
                lTranMn.Prefix = "R";
                FaClyTransOthrColl lOthers = new FaClyTransOthrColl();
                Fa_Cly_Tran_Othr lTranOthr = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lCurrentAcc.Acc_Code,
                    lCurrentAcc.Acc_Code, 1, 0, lMain.Rcpt_Amt, lNarration, string.Empty, UtilsDate.DateBad);
                lOthers.Add(lTranOthr);

                long lAccCode = mAccTypeClfn.mAccounts[AccountTypes.PRF].Acc_Code;
                lTranOthr = new Fa_Cly_Tran_Othr(pCurrentCo.Cust_Id, mFaHelper.YearCN, lMain.Rcpt_No, lAccCode, lAccCode, 2, 1, lMain.Rcpt_Amt, lNarration, string.Empty, UtilsDate.DateBad);
                lOthers.Add(lTranOthr);

                lTranMn.OtherItems = lOthers.ToArray();
                mBillingTrans.Add(lTranMn);
                lToReturn = true;
            }
            return lToReturn;
        }
        #endregion Cash Basis...
    }
}
