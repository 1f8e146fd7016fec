/*
 * Builds one client's ledger view for a year. Accounts, groups and vouchers come from a data
 * manager, from supplied info objects, or from a TranInfo. Each account and group is then indexed,
 * each voucher line is posted to its account, and a profit total is worked out. Every constructor
 * runs the same order: load the arrays, ClassifyIntoCollections, then CountProfit, because the
 * profit sum reads the balances that classification writes. Vouchers before FromDate feed opening
 * balances, vouchers from FromDate up to but not including ToDate feed debit and credit totals,
 * and later ones count nowhere. Merge later posts billing vouchers by the same date rules and
 * recomputes the profit.
 */
using System;
using System.Collections.Generic;
using cyraVel.Common0708;
using cyraVel.Library0708;

namespace cs_Fa.Library0708
{
    public class FaHelper
    {
        /// <summary>
        /// Stays null when built by the constructor that takes a FaMiscInfo; the other constructors
        /// store the client they are given.
        /// </summary>
        private Mst_Cly_Off mCurrentClient = null;

        public Mst_Cly_Off CurrentClient
        {
            get { return mCurrentClient; }
        }

        /// <summary>
        /// Only set by the constructor that takes a data manager; RetrieveData reads through it.
        /// </summary>
        private iFaDataMngr mFaDataMgr = null;

        /// <summary>
        /// A value of 2 moves the default window to the SYr–EYr pair; the value is also passed to
        /// retrieval and decides Merge's lower date bound.
        /// </summary>
        private int mYearCN = 1;

        public int YearCN
        {
            get { return mYearCN; }
        }

        /// <summary>
        /// Window start, inclusive.
        /// </summary>
        private DateTime mFromDate = new DateTime(Constants.PYr, 4, 1);

        public DateTime FromDate
        {
            get { return mFromDate; }
        }

        /// <summary>
        /// Window end, exclusive: a voucher dated exactly on ToDate gets into neither the opening
        /// balance nor the totals.
        /// </summary>
        private DateTime mToDate = new DateTime(Constants.SYr, 4, 1);

        public DateTime ToDate
        {
            get { return mToDate; }
        }

        /// <summary>
        /// Holds only null slots until ClassifyIntoCollections replaces it; in CountProfit, slot i
        /// is read as group type GroupTypes.GrpTypeVal[i].
        /// </summary>
        private FaClyGroupColl[] mCatGroups = new FaClyGroupColl[GroupTypes.GrpTypeVal.Length];

        private double mPrevYrProfit = 0.0;

        public double PrevYrProfit
        {
            get { return mPrevYrProfit; }
        }

        private double mCurrYrProfit = 0.0;

        public double CurrYrProfit
        {
            get { return mCurrYrProfit; }
        }

        public FaClyGroupColl[] CategorisedGroups
        {
            get { return mCatGroups; }
        }

        /// <summary>
        /// Null until ClassifyIntoCollections fills it, keyed by group id, which each account
        /// points to through Fa_Grp_Id.
        /// </summary>
        private Dictionary<long, Fa_Cly_Group> mdicGroups = null;

        public Dictionary<long, Fa_Cly_Group> DicGroups
        {
            get { return mdicGroups; }
        }

        private Dictionary<long, Fa_Cly_Acc> mdicAccounts = new Dictionary<long, Fa_Cly_Acc>();

        public Dictionary<long, Fa_Cly_Acc> DicAccounts
        {
            get { return mdicAccounts; }
        }

        /// <summary>
        /// Receives every loaded voucher whatever its date, but only the in-window billing vouchers
        /// from Merge.
        /// </summary>
        private FaClyTransColl mFaClyTransColl = new FaClyTransColl();

        public FaClyTransColl FaClyTransColl
        {
            get { return mFaClyTransColl; }
        }

        public bool HasData
        {
            get
            {
                // True as soon as one account has a nonzero opening balance or a positive debit or
                // credit total. With no accounts it is false. Only mFaClyAccs is scanned, so party
                // accounts reached through Merge are not checked.
                bool Io_bHasData = false;
                foreach (Fa_Cly_Acc pFaClyAcc in mFaClyAccs)
                {
                    if (pFaClyAcc.Opng_Bal != 0.0 || pFaClyAcc.DrTotal > 0.0 || pFaClyAcc.CrTotal > 0.0)
                    {
                        Io_bHasData = true;
                        break;
                    }
                }
                return Io_bHasData;
            }
        }

        private Fa_Cly_Misc mFaClyMisc = null;

        public Fa_Cly_Misc FaClyMisc
        {
            get { return mFaClyMisc; }
        }

        private Fa_Cly_Group[] mFaClyGroups = new Fa_Cly_Group[0];

        public Fa_Cly_Group[] FaClyGroups
        {
            get { return mFaClyGroups; }
        }

        private Fa_Cly_Acc[] mFaClyAccs = new Fa_Cly_Acc[0];

        public Fa_Cly_Acc[] FaClyAccs
        {
            get { return mFaClyAccs; }
        }

        private Fa_Cly_Tran_Mn[] mFaClyTransMns = new Fa_Cly_Tran_Mn[0];

        public Fa_Cly_Tran_Mn[] FaClyTransMns
        {
            get { return mFaClyTransMns; }
        }

        /// <summary>
        /// Works from data already retrieved, with no client or data manager. The window is set to
        /// the SYr–EYr April dates whatever pYearCN is.
        /// </summary>
        public FaHelper(int pYearCN, FaMiscInfo pMiscInfo, TranInfo pTranInfo)
        {
            mYearCN = pYearCN;
            mFromDate = new DateTime(Constants.SYr, 4, 1);
            mToDate = new DateTime(Constants.EYr, 4, 1);
            SetRetrievedData(pMiscInfo, pTranInfo);
            ClassifyIntoCollections();
            CountProfit();
        }

        /// <summary>
        /// DateTime.MinValue as the from-date keeps the default window, and the to-date is then
        /// ignored.
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, iFaDataMngr pFaDataMgr, int pYearCN)
            : this (pCurrentClient, pFaDataMgr, pYearCN, DateTime.MinValue, DateTime.MinValue)
        { 
        }

        public FaHelper(Mst_Cly_Off pCurrentClient, iFaDataMngr pFaDataMgr, int pYearCN, DateTime pFromDate, DateTime pToDate)
        {
            mCurrentClient = pCurrentClient;
            mFaDataMgr = pFaDataMgr;
            mYearCN = pYearCN;
            if (mYearCN == 2)
            {
                mFromDate = new DateTime(Constants.SYr, 4, 1);
                mToDate = new DateTime(Constants.EYr, 4, 1);
            }
            // The from-date must fall in [FromDate, ToDate) and the to-date in (FromDate, ToDate].
            // Otherwise an ArgumentOutOfRangeException is thrown, with both dates as dd/MM/yyyy
            // text for its parameter name. Dates given in reverse are swapped: passing 30 Sep and
            // then 1 Jul gives a window from 1 Jul to 30 Sep.
            if (!pFromDate.Equals(DateTime.MinValue))
            {
                if (pFromDate < mToDate && pFromDate >= mFromDate && pToDate <= mToDate && pToDate > mFromDate)
                {
                    if (pToDate < pFromDate)
                    {
                        mFromDate = pToDate;
                        mToDate = pFromDate;
                    }
                    else
                    {
                        mFromDate = pFromDate;
                        mToDate = pToDate;
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException(pFromDate.ToString("dd/MM/yyyy") + " - " + pToDate.ToString("dd/MM/yyyy"), "Dates are not in range");
                }
            }
            RetrieveData();
            ClassifyIntoCollections();
            CountProfit();
        }

        /// <summary>
        /// Passes DateTime.MinValue to keep the default window, and reorders the arguments for the
        /// full constructor.
        /// </summary>
        public FaHelper(Mst_Cly_Off pCurrentClient, int pYearCN, TranInfo pTranInfo)
            : this(pCurrentClient, DateTime.MinValue, DateTime.MinValue, pYearCN, pTranInfo)
        {
        }

        public FaHelper(Mst_Cly_Off pCurrentClient, DateTime pFromDate, DateTime pToDate, int pYearCN, TranInfo pTranInfo)
        {
            mCurrentClient = pCurrentClient;
            mYearCN = pYearCN;
            if (mYearCN == 2)
            {
                mFromDate = new DateTime(Constants.SYr, 4, 1);
                mToDate = new DateTime(Constants.EYr, 4, 1);
            }
            if (!pFromDate.Equals(DateTime.MinValue))
            {
                if (pFromDate < mToDate && pFromDate >= mFromDate && pToDate <= mToDate && pToDate > mFromDate)
                {
                    if (pToDate < pFromDate)
                    {
                        mFromDate = pToDate;
                        mToDate = pFromDate;
                    }
                    else
                    {
                        mFromDate = pFromDate;
                        mToDate = pToDate;
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException(pFromDate.ToString("dd/MM/yyyy") + " - " + pToDate.ToString("dd/MM/yyyy"), "Dates are not in range");
                }

            }
            // The arrays come straight from pTranInfo and no misc record is read, so FaClyMisc
            // stays null for this constructor.
            mFaClyAccs = pTranInfo.MstClyAcc;
            mFaClyGroups = pTranInfo.MstClyGrp;
            mFaClyTransMns = pTranInfo.TranMns;
            ClassifyIntoCollections();
            CountProfit();
        }

        private void RetrieveData()
        {
            FaMiscInfo pMiscInfo = mFaDataMgr.FaMiscRetrieve(mYearCN);
            TranInfo pTranInfo = mFaDataMgr.FaTranRetrieve(mYearCN);
            SetRetrievedData(pMiscInfo, pTranInfo);
        }

        private void SetRetrievedData(FaMiscInfo lMiscInfo, TranInfo lTransInfo)
        { 
            // Takes the first misc record if there is one, else a default Fa_Cly_Misc, so
            // FaClyMisc is not null after this.
            mFaClyMisc = lMiscInfo.FaClyMisc != null && lMiscInfo.FaClyMisc.Length > 0 ? lMiscInfo.FaClyMisc[0] : new Fa_Cly_Misc();
            mFaClyAccs = lTransInfo.MstClyAcc;
            mFaClyGroups = lTransInfo.MstClyGrp;
            mFaClyTransMns = lTransInfo.TranMns;
        }

        private void ClassifyIntoCollections()
        {
            mCatGroups = Fa_Cly_Group.Classify(mFaClyGroups);
            mdicGroups = Fa_Cly_Group.Dictionary(mFaClyGroups);
            // Each account is keyed by Acc_Code and attached to its group. A duplicate code
            // replaces the earlier dictionary entry, but both accounts stay in the group
            // collection. A Fa_Grp_Id with no matching group throws KeyNotFoundException.
            foreach (Fa_Cly_Acc pFaClyAcc in mFaClyAccs)
            {
                mdicAccounts[pFaClyAcc.Acc_Code] = pFaClyAcc;
                mdicGroups[pFaClyAcc.Fa_Grp_Id].FaClyAccColl.Add(pFaClyAcc);
            }
            // Sorting comes before any voucher is posted, so only groups and accounts are ordered
            // here.
            SortByOrder();
            mFaClyTransColl.AddRange(mFaClyTransMns);
            // Every line's Acc_Code must be a loaded account, else KeyNotFoundException. Dr_Cr 0
            // is a debit: a line of 500 dated before FromDate adds 500 to Opng_Bal, and with Dr_Cr
            // 1 it takes 500 off. Amounts add onto whatever the account already holds.
            foreach (Fa_Cly_Tran_Mn item in mFaClyTransMns)
            {
                foreach (Fa_Cly_Tran_Othr tranOthr in item.OtherItems)
                {
                    Fa_Cly_Acc pFaClyAcc = mdicAccounts[tranOthr.Acc_Code];
                    Fa_Cly_Group pGrp = mdicGroups[pFaClyAcc.Fa_Grp_Id];
                    if (item.Vchr_Date < mFromDate)
                    {
                        pFaClyAcc.Opng_Bal += (tranOthr.Dr_Cr == 0 ? tranOthr.Amount : -tranOthr.Amount);
                    }
                    else if (item.Vchr_Date < mToDate)
                    {
                        // A voucher with several lines for one account is listed on it only once,
                        // while each of those lines still adds to the totals.
                        if (!pFaClyAcc.FaClyTransColl.Contains(item))
                        {
                            pFaClyAcc.FaClyTransColl.Add(item);
                        }
                        if (tranOthr.Dr_Cr == 0)
                        {
                            pFaClyAcc.DrTotal += tranOthr.Amount;
                        }
                        else
                        {
                            pFaClyAcc.CrTotal += tranOthr.Amount;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders the groups inside each type by group order, then the accounts in each group by
        /// name.
        /// </summary>
        public void SortByName()
        {
            foreach (FaClyGroupColl pFaClyGroupList in mCatGroups)
            {
                pFaClyGroupList.SortByGroupOrder();
                foreach (Fa_Cly_Group pFaClyGroup in pFaClyGroupList)
                {
                    pFaClyGroup.FaClyAccColl.SortByName();
                }
            }
        }

        /// <summary>
        /// Same group ordering as SortByName, but the accounts are ordered using the group
        /// dictionary instead of by name.
        /// </summary>
        public void SortByOrder()
        {
            foreach (FaClyGroupColl pFaClyGroupList in mCatGroups)
            {
                pFaClyGroupList.SortByGroupOrder();
                foreach (Fa_Cly_Group pFaClyGroup in pFaClyGroupList)
                {
                    pFaClyGroup.FaClyAccColl.SortByGroups(mdicGroups);
                }
            }
        }

        private void CountProfit()
        {
            // Both totals restart at zero, so a call after Merge replaces the earlier figures.
            mCurrYrProfit = 0.0;
            mPrevYrProfit = 0.0;
            for (int cntGrpType = 0; cntGrpType < mCatGroups.Length; cntGrpType++)
            {
                int pGrpType = GroupTypes.GrpTypeVal[cntGrpType];
                // Group types 1 and 2 add nothing to either profit figure.
                if (pGrpType == 1 || pGrpType == 2)
                    continue;
                FaClyGroupColl pFaClyGroupList = mCatGroups[cntGrpType];
                foreach (Fa_Cly_Group pFaClyGroup in pFaClyGroupList)
                {
                    foreach (Fa_Cly_Acc pFaClyAcc in pFaClyGroup.FaClyAccColl)
                    {
                        // Types 3 to 8 all subtract the closing and previous balances. A closing
                        // balance of 1,000 lowers CurrYrProfit by 1,000, and one of −400 raises it
                        // by 400. Types outside 1 to 8 add nothing.
                        if (pGrpType == 3 || pGrpType == 5 || pGrpType == 7)
                        {
                            mCurrYrProfit -= pFaClyAcc.ClosingBalance;
                            mPrevYrProfit -= pFaClyAcc.Prvs_Bal;
                            continue;
                        }
                        if (pGrpType == 4 || pGrpType == 6 || pGrpType == 8)
                        {
                            mCurrYrProfit -= pFaClyAcc.ClosingBalance;
                            mPrevYrProfit -= pFaClyAcc.Prvs_Bal;
                            continue;
                        }
                    }
                }
            }
        }

        private FaBillingHelper mBillingHelper = null;

        public FaBillingHelper BillingHelper
        {
            get { return mBillingHelper; }
        }

        /// <summary>
        /// Keeps the billing helper even when its accounts are invalid, but posts vouchers only
        /// when AccountsAreValid is true.
        /// </summary>
        public void Merge(FaBillingHelper pBillingHelper)
        {
            mBillingHelper = pBillingHelper;
            if (mBillingHelper.AccTypeClfn.AccountsAreValid)
            {
                // Billing vouchers dated before this bound are skipped entirely; those between it
                // and FromDate only adjust opening balances.
                DateTime pFromDate = mYearCN == 2 ? new DateTime(Constants.SYr, 4, 1) : new DateTime(Constants.PYr, 4, 1);

                foreach (Fa_Cly_Tran_Mn pFaClyTranMain in mBillingHelper.mBillingTrans)
                {
                    if (pFaClyTranMain.Vchr_Date >= pFromDate)
                    {
                        if (pFaClyTranMain.Vchr_Date < mFromDate)
                        {
                            foreach (Fa_Cly_Tran_Othr pFaClyTranOthr in pFaClyTranMain.OtherItems)
                            {
                                Fa_Cly_Acc pFaClyAcc = null;
                                // A line goes to a ledger account if Acc_Code is set, else to a
                                // billing party account if PartyAcc is set; a line with both at −1
                                // is skipped. A missing key throws KeyNotFoundException.
                                if (pFaClyTranOthr.Acc_Code != -1)
                                {
                                    pFaClyAcc = DicAccounts[pFaClyTranOthr.Acc_Code];
                                }
                                else if (pFaClyTranOthr.PartyAcc != -1)
                                {
                                    pFaClyAcc = mBillingHelper.mdicPartyAcc[pFaClyTranOthr.PartyAcc];
                                }
                                if (pFaClyAcc != null)
                                {
                                    pFaClyAcc.Opng_Bal += (pFaClyTranOthr.Dr_Cr == 0 ? pFaClyTranOthr.Amount : -pFaClyTranOthr.Amount);
                                }
                            }
                        }
                        else if (pFaClyTranMain.Vchr_Date < mToDate)
                        {
                            // The voucher is listed before its lines are resolved, so it appears
                            // even if no line matches an account.
                            mFaClyTransColl.Add(pFaClyTranMain);
                            foreach (Fa_Cly_Tran_Othr pFaClyTranOthr in pFaClyTranMain.OtherItems)
                            {
                                Fa_Cly_Acc pFaClyAcc = null;
                                if (pFaClyTranOthr.Acc_Code != -1)
                                {
                                    pFaClyAcc = DicAccounts[pFaClyTranOthr.Acc_Code];
                                }
                                else if (pFaClyTranOthr.PartyAcc != -1)
                                {
                                    pFaClyAcc = mBillingHelper.mdicPartyAcc[pFaClyTranOthr.PartyAcc];
                                }
                                if (pFaClyAcc != null)
                                {
                                    if (pFaClyTranOthr.Dr_Cr == 0)
                                    {
                                        pFaClyAcc.DrTotal += pFaClyTranOthr.Amount;
                                    }
                                    else
                                    {
                                        pFaClyAcc.CrTotal += pFaClyTranOthr.Amount;
                                    }
                                    if (!pFaClyAcc.FaClyTransColl.Contains(pFaClyTranMain))
                                    {
                                        pFaClyAcc.FaClyTransColl.Add(pFaClyTranMain);
                                    }
                                }
                            }
                        }
                    }
                }
                // Re-sorts the combined vouchers by date and rebuilds FaClyTransMns from them,
                // then recomputes profit from the new balances.
                mFaClyTransColl.SortByDate();
                mFaClyTransMns = mFaClyTransColl.ToArray();
                CountProfit();
            }
        }
    }
}
