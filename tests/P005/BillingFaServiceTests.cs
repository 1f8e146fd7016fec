/*
 * Exercises billing and accounting calls of the remote service. The object from the ServiceSession
 * base is cast to the billing interface as B and to the accounting interface as F. Small builders
 * make billing companies, bills, a client's chart of accounts and two-line vouchers. Most tests
 * make their own client through NewClient and mark their rows with P11, so they stay apart from
 * other rows. The master tests add rows and then save the original lists back, leaving the masters
 * as they found them. Saves are often repeated with the same data to check that the second save
 * replaces and does not add.
 */
using System;
using System.Linq;
using cs_Fa.Library0708;
using cyraVel.Library0708;
using sellaVex.Library;
using Xunit;

namespace Enterprise.Tests.P005
{
    /// <summary>Billing (sellaVex) and accounting (cs_Fa) jobs through the remoting proxy of the service.</summary>
    [Collection("Service")]
    public class BillingFaServiceTests : ServiceSession
    {
        readonly iEnterpriseRemoteBillingServer B;
        readonly iEnterpriseRemoteFaServer F;

        /// <summary>
        /// Each field holds S cast to one of the two server interfaces. If the object lacks either
        /// interface, the cast throws here in the constructor.
        /// </summary>
        public BillingFaServiceTests(ServiceFixture pFixture) : base(pFixture)
        {
            B = (iEnterpriseRemoteBillingServer)S;
            F = (iEnterpriseRemoteFaServer)S;
        }

        static Mst_Byl_Co Co(string pName, long pCustId)
        {
            // Every company built here has the same filler texts; only the name and the client id
            // vary.
            return new Mst_Byl_Co(-1, pName, "Addr", "Tel", "Prof", "Head", "Subj", "Rem", null, "Sign", null, null, null, pCustId, 0);
        }

        /// <summary>A new billing company for the client, with its counter.</summary>
        long NewCompany(string pName, long pCustId)
        {
            // The save does not return the company's counter, so the company is found again by its
            // name. Single throws if that name already appears more than once.
            B.MstBylCoSave(K, new MstBylCoInfo { MstCo = new[] { Co(pName, pCustId) } });
            return B.MstBylCoRetrieve(K).MstCo.Single(c => c.Co_Name == pName).Co_Ctr;
        }

        Bill_Mn NewBill(long pCo, long pCust, params double[] pLines)
        {
            Bill_Mn lBill = new Bill_Mn { Co_Ctr = pCo, Bl_Fin_Yr = 2007, Bl_No = 1, Cust_Id = pCust, Tot_Bl = pLines.Sum() };
            // Lines are numbered from 1 in Bl_Ctr, in the order the amounts are given.
            lBill.OtherItems = pLines.Select((a, i) => new Bill_Othr { Bl_Ctr = i + 1, Bl_Amt = a, Bl_Desc = "Fee", Bl_STx_Yn = 2 }).ToArray();
            return lBill;
        }

        Fa_Cly_Acc[] Chart(long pCust, int pYear, bool pAll)
        {
            // Builds the client's chart for the given year from the template options and returns
            // its accounts. pAll is passed on as given.
            return F.FaClyAccTemplate(K, FaClyAccOptions.OptionsForFaAccTemplate(pCust, "Firm", pYear, pAll)).MstClyAccMn;
        }

        static Fa_Cly_Tran_Mn Voucher(long pCust, int pNo, DateTime pDate, long pDr, long pCr, double pAmt)
        {
            // The voucher's total is pAmt. Its two lines debit pDr and credit pCr by that same
            // amount, so the voucher balances.
            Fa_Cly_Tran_Mn lVchr = new Fa_Cly_Tran_Mn(pCust, 1, pNo, pDate, pAmt, "P11", 0);
            lVchr.OtherItems = new[] { new Fa_Cly_Tran_Othr(pCust, 1, pNo, pDr, pDr, 1, DrCr.Dr, pAmt, "", "", DateTime.Today),
                new Fa_Cly_Tran_Othr(pCust, 1, pNo, pCr, pCr, 2, DrCr.Cr, pAmt, "", "", DateTime.Today) };
            return lVchr;
        }

        [Fact]
        public void Masters()
        {
            // Two companies with the same name are both kept, each with its own counter.
            B.MstBylCoSave(K, new MstBylCoInfo { MstCo = new[] { Co("P11 Co", -1), Co("P11 Co", -1) } });
            Mst_Byl_Co[] lCos = B.MstBylCoRetrieve(K).MstCo.Where(c => c.Co_Name == "P11 Co").ToArray();
            Assert.Equal(2, lCos.Select(c => c.Co_Ctr).Distinct().Count());
            // Both are deleted through the rows just read back, since those carry the counters the
            // service assigned.
            B.MstBylCoDelete(K, new MstBylCoInfo { MstCo = lCos });
            Assert.DoesNotContain(B.MstBylCoRetrieve(K).MstCo, c => c.Co_Name == "P11 Co");

            Mst_Byl_Catgory[] lCategs = B.MstBylCatgryRetrieve(K).MstCtgMn;
            // The category save takes the whole list: the original rows plus one new row.
            B.MstBylCatgrySave(K, new MstCategInfo { MstCtgMn = lCategs.Concat(new[] { new Mst_Byl_Catgory("P11", 99, "P11") }).ToArray() });
            Assert.Contains(B.MstBylCatgryRetrieve(K).MstCtgMn, c => c.Catgory_Code == "P11");
            B.MstBylCatgrySave(K, new MstCategInfo { MstCtgMn = lCategs });
            // Saving the original list again removes the added row, so the save replaces the
            // stored list.
            Assert.Equal(lCategs.Length, B.MstBylCatgryRetrieve(K).MstCtgMn.Length);

            Mst_Byl_Partic[] lPartics = B.MstBylParticRetrieve(K).MstParticMn;
            B.MstBylParticSave(K, new MstBParticInfo { MstParticMn = lPartics.Concat(new[] { new Mst_Byl_Partic { Ctr = 0, Bl_Desc = "P11" } }).ToArray() });
            MstBParticInfo lParticInfo = B.MstBylParticRetrieve(K);
            // The new particular keeps the Ctr of 0 it was saved with.
            Assert.Equal(0, lParticInfo.MstParticMn.Single(p => p.Bl_Desc == "P11").Ctr);
            // Retrieving particulars brings the category list along.
            Assert.NotEmpty(lParticInfo.MstCtgMn);
            B.MstBylParticSave(K, new MstBParticInfo { MstParticMn = lPartics });

            Fa_Mst_Nrrtn[] lNarrations = F.FaMstNrrtnRetrieve(K).MstNrrtnMn;
            // Narrations follow the same pattern: add one row, check it, then save the original
            // list back.
            F.FaMstNrrtnSave(K, new FaMstNrrtnInfo { MstNrrtnMn = lNarrations.Concat(new[] { new Fa_Mst_Nrrtn(99, "P11") }).ToArray() });
            Assert.Contains(F.FaMstNrrtnRetrieve(K).MstNrrtnMn, n => n.Narration == "P11");
            F.FaMstNrrtnSave(K, new FaMstNrrtnInfo { MstNrrtnMn = lNarrations });

            F.FaMstGrpSave(K, new FaMstGrpInfo { MstGrpMn = new[] { new Fa_Mst_Group(-1, GroupTypes.BA, "P11", 99) } });
            // The group is read back by name to learn the Fa_Grp_Id the service gave it, which the
            // new account needs.
            Fa_Mst_Group lGroup = F.FaMstGrpRetrieve(K).MstGrpMn.Single(g => g.Grp_Name == "P11");
            F.FaMstAccSave(K, new FaMstAccInfo { MstAccMn = new[] { new Fa_Mst_Acc(-1, lGroup.Fa_Grp_Id, 1, "P11", "", 1, 10) } });
            FaMstAccInfo lAccs = F.FaMstAccRetrieve(K);
            // The account is deleted before its group, and both are gone afterwards.
            F.FaMstAccDelete(K, new FaMstAccInfo { MstAccMn = lAccs.MstAccMn.Where(a => a.Acc_Name == "P11").ToArray() });
            F.FaMstGrpDelete(K, new FaMstGrpInfo { MstGrpMn = new[] { lGroup } });
            Assert.DoesNotContain(F.FaMstAccRetrieve(K).MstAccMn, a => a.Acc_Name == "P11");
            Assert.DoesNotContain(F.FaMstGrpRetrieve(K).MstGrpMn, g => g.Grp_Name == "P11");
        }

        [Fact]
        public void Bills()
        {
            long lCust = NewClient("P11B");
            long lCo = NewCompany("P11 Bills", lCust);
            // First save: one bill with lines of 100 and 200.
            BillInfo lInfo = new BillInfo { BylMn = new[] { NewBill(lCo, lCust, 100, 200) } };
            lInfo.SetDefaults();
            B.BillSave(K, lInfo);
            // A second bill with the same company, year and number 1 and a single line of 300
            // replaces the first bill.
            lInfo.BylMn = new[] { NewBill(lCo, lCust, 300) };
            lInfo.SetDefaults();
            B.BillSave(K, lInfo);
            // Single confirms that only one bill is stored, and that bill has only the 300 line.
            Bill_Mn lBill = B.BillRetrieve(K, lCo, 2007).BylMn.Single();
            Assert.Equal(300, lBill.OtherItems.Single().Bl_Amt);
            // Another year has no bills.
            Assert.Empty(B.BillRetrieve(K, lCo, 2008).BylMn);
            // The highest bill number for the company, the year and "A" is 1.
            Assert.Equal(1, B.BillMaxBillNo(K, new MaxBillNoOpts(lCo, 2007, "A")));
            B.BillDelete(K, lBill);
            Assert.Empty(B.BillRetrieve(K, lCo, 0).BylMn);
            // The listing of all bill lines from the migration call has none left for this
            // company, so the bill's lines were deleted with the bill.
            Assert.Empty(((MigrationBylInfo)B.MigrationBylRetrieve(new MigrationBylInfo())).Byl_BylOthr.Where(o => o.Co_Ctr == lCo));
            // With no bill left, the highest number falls back to 0.
            Assert.Equal(0, B.BillMaxBillNo(K, new MaxBillNoOpts(lCo, 2007, "A")));
        }

        [Fact]
        public void ReceiptsBankAccountsAndAdjustments()
        {
            long lCust = NewClient("P11R");
            long lCo = NewCompany("P11 Rcpts", lCust);
            BillInfo lBills = new BillInfo { BylMn = new[] { NewBill(lCo, lCust, 500) } };
            lBills.SetDefaults();
            B.BillSave(K, lBills);
            // Receipt 1 of 500, matching the one bill of 500.
            Rcpt_Mn lRcpt = new Rcpt_Mn { Co_Ctr = lCo, RFin_Yr = 2007, Rcpt_No = 1, Cust_Id = lCust, Rcpt_Amt = 500 };
            B.RcptSave(K, new RcptInfo { RcptMn = new[] { lRcpt } });
            // Saved a second time, and the retrieve still finds a single receipt.
            B.RcptSave(K, new RcptInfo { RcptMn = new[] { lRcpt } });
            Assert.Equal(500, B.RcptRetrieve(K, lCo, 2007).RcptMn.Single().Rcpt_Amt);
            Assert.Equal(1, B.MaxRcptNo(K, new MaxRcptNoOpts(lCo, 2007)));

            Fa_Cly_Acc[] lAccs = Chart(lCust, 1, false);
            // The company's bank accounts are as many as the client's BNK accounts in the year-1
            // chart, and there is at least one.
            Assert.Equal(lAccs.Count(a => a.Acc_Type == AccountTypes.BNK), B.BankAccounts(K, 1, lCo).Rows.Count);
            Assert.NotEqual(0, B.BankAccounts(K, 1, lCo).Rows.Count);

            // Sets the whole 500 of receipt 1 against bill 1 with Bl_Srl "A".
            BylRcpt_Adj lAdj = new BylRcpt_Adj { Co_Ctr = lCo, Bl_Srl = "A", Bl_No = 1, Rcpt_No = 1, Setoff_Amt = 500 };
            AdjInfo lAdjInfo = new AdjInfo { Rcpts = new[] { lRcpt }, AdjMn = new[] { lAdj } };
            B.AdjSave(K, lAdjInfo);
            // Saved twice, and a single adjustment comes back.
            B.AdjSave(K, lAdjInfo);
            // The retrieve returns the adjustment together with the matching bill and receipt.
            AdjInfo lRead = B.AdjRetrieve(K, lCo);
            Assert.Equal(500, lRead.AdjMn.Single().Setoff_Amt);
            Assert.Single(lRead.Bills);
            Assert.Single(lRead.Rcpts);
            Mst_Cly_Off lClient = S.ClientRetrieve(K, lCust);
            Assert.Single(B.AdjRetrieve(K, false, lClient, lCo).Bills);
            // With the client id set to -1, a false flag finds no receipts, but a true flag still
            // returns the one receipt.
            lClient.Cust_Id = -1;
            Assert.Empty(B.AdjRetrieve(K, false, lClient, lCo).Rcpts);
            Assert.Single(B.AdjRetrieve(K, true, lClient, lCo).Rcpts);
        }

        [Fact]
        public void ChartFromTemplatesAndCarryForward()
        {
            long lCust = NewClient("P11T");
            FaMstAccInfo lMst = F.FaMstAccRetrieve(K);
            // The group template for the client holds one group for each master group.
            FaClyGrpInfo lGroups = F.FaClyGroupTemplate(K, FaClyAccOptions.OptionsForFaAccTemplate(lCust, "Firm", 1, true));
            Assert.Equal(lMst.MstGrpMn.Length, lGroups.MstClyGrpMn.Length);
            // The client's year-1 chart holds one account for each master account, and every
            // account lies in a group from the template.
            FaClyAccInfo lChart = F.FaClyAccRetrieve(K, lCust, 1);
            Assert.Equal(lMst.MstAccMn.Length, lChart.MstClyAccMn.Length);
            Assert.All(lChart.MstClyAccMn, a => Assert.Contains(lGroups.MstClyGrpMn, g => g.Fa_Grp_Id == a.Fa_Grp_Id));
            // The misc row carries the firm name given in the template options.
            Assert.Equal("Firm", F.FaMiscRetrieve(K, lCust, 1).FaClyMisc.Single().Co_Name);

            Fa_Cly_Group lGroup = new Fa_Cly_Group(lCust, 1, -1, GroupTypes.BA, "P11", 99);
            // The group is read back by name to learn its real Fa_Grp_Id.
            F.FaClyGrpSave(K, new FaClyGrpInfo { MstClyGrpMn = new[] { lGroup } });
            lGroup = F.FaClyGrpRetrieve(K, lCust, 1).MstClyGrpMn.Single(g => g.Grp_Name == "P11");
            Fa_Cly_Acc lQuick = new Fa_Cly_Acc { Cust_Id = lCust, Fa_Grp_Id = lGroup.Fa_Grp_Id, Acc_Name = "P11 quick" };
            // The quick save returns the new account's code, which is matched below against the
            // stored row.
            long lCode = F.FaClyQuickAccSave(K, lQuick);
            F.FaClyAccSave(K, new FaClyAccInfo { MstClyAccMn = new[] { new Fa_Cly_Acc { Cust_Id = lCust, Fa_Grp_Id = lGroup.Fa_Grp_Id, Acc_Name = "P11 more" } } });
            Fa_Cly_Acc[] lMine = F.FaClyAccRetrieve(K, lCust, 1).MstClyAccMn.Where(a => a.Fa_Grp_Id == lGroup.Fa_Grp_Id).ToArray();
            Assert.Equal(lCode, lMine.Single(a => a.Acc_Name == "P11 quick").Acc_Code);
            // Deleting both added accounts and then the group brings the chart back to its
            // template size.
            F.FaClyAccDelete(K, new FaClyAccInfo { MstClyAccMn = lMine });
            F.FaClyGrpDelete(K, new FaClyGrpInfo { MstClyGrpMn = new[] { lGroup } });
            Assert.DoesNotContain(F.FaClyGrpRetrieve(K, lCust, 1).MstClyGrpMn, g => g.Grp_Name == "P11");
            Assert.Equal(lChart.MstClyAccMn.Length, F.FaClyAccRetrieve(K, lCust, 1).MstClyAccMn.Length);

            Fa_Cly_Acc lCash = lChart.MstClyAccMn.First(a => a.Acc_Type == AccountTypes.CSH);
            Fa_Cly_Acc lCapital = lChart.MstClyAccMn.First(a => a.Acc_Type == AccountTypes.CAP);
            // One voucher moves 100 from capital into cash in year 1.
            F.FaTranSave(K, lCust, new TranInfo { TranMns = new[] { Voucher(lCust, 1, new DateTime(2007, 5, 1), lCash.Acc_Code, lCapital.Acc_Code, 100) } });
            // The year-2 chart keeps the same accounts, and cash opens at 100, carried over from
            // the year-1 voucher.
            Fa_Cly_Acc[] lNext = Chart(lCust, 2, true);
            Assert.Equal(lChart.MstClyAccMn.Length, lNext.Length);
            Assert.Equal(100, lNext.Single(a => a.Acc_Name == lCash.Acc_Name).Opng_Bal);
            // Building the year-2 chart also made one misc row for year 2.
            Assert.Equal(1, F.FaMiscRetrieve(K, lCust, 2).FaClyMisc.Length);
        }

        [Fact]
        public void VouchersAndRenumbering()
        {
            long lCust = NewClient("P11V");
            Fa_Cly_Acc[] lAccs = Chart(lCust, 1, false);
            // The first two chart accounts, whatever their types, serve as debit and credit.
            long lDr = lAccs[0].Acc_Code, lCr = lAccs[1].Acc_Code;
            // Voucher 1, for 100, is dated later than voucher 2, for 200.
            TranInfo lInfo = new TranInfo { TranMns = new[] { Voucher(lCust, 1, new DateTime(2007, 6, 1), lDr, lCr, 100),
                Voucher(lCust, 2, new DateTime(2007, 5, 1), lDr, lCr, 200) } };
            F.FaTranSave(K, lCust, lInfo);
            // Saving the same vouchers again still leaves two vouchers with two lines each.
            F.FaTranSave(K, lCust, lInfo);
            TranInfo lRead = F.FaTranRetrieve(K, lCust, 1);
            Assert.Equal(2, lRead.TranMns.Length);
            Assert.All(lRead.TranMns, v => Assert.Equal(2, v.OtherItems.Length));
            // Renumbering follows the dates, so the earlier voucher of 200 becomes number 1, and
            // its lines move with it.
            F.FaTranRenumber(K, lCust, 1);
            lRead = F.FaTranRetrieve(K, lCust, 1);
            Assert.Equal(200, lRead.TranMns.Single(v => v.Vchr_No == 1).Vchr_Total);
            Assert.Equal(200, lRead.TranMns.Single(v => v.Vchr_No == 1).OtherItems[0].Amount);
            F.FaTranDelete(K, lCust, new TranInfo { TranMns = lRead.TranMns.Where(v => v.Vchr_No == 1).ToArray() });
            // Deleting number 1 leaves only the 100 voucher, now numbered 2.
            Assert.Equal(2, F.FaTranRetrieve(K, lCust, 1).TranMns.Single().Vchr_No);
        }

        [Fact]
        public void DepreciationAndMiscDetails()
        {
            long lCust = NewClient("P11D");
            // The year-1 chart is built first so the depreciation retrieve has accounts to list.
            Chart(lCust, 1, true);
            DprctnInfo lInfo = F.FaDprnRetrieve(K, lCust, 1);
            Assert.NotEmpty(lInfo.MstClyAcc);
            // One depreciation row with an opening of 1000 on the first listed account.
            // SetDefaults then gets the client and the year before the save.
            lInfo.DprMns = new[] { new Fa_Cly_DprMn { Acc_Code = lInfo.MstClyAcc[0].Acc_Code, Dpr_Opng = 1000 } };
            lInfo.SetDefaults(lCust, 1);
            F.FaDprnSave(K, lCust, lInfo);
            // Saved twice, and a single row comes back.
            F.FaDprnSave(K, lCust, lInfo);
            Assert.Equal(1000, F.FaDprnRetrieve(K, lCust, 1).DprMns.Single().Dpr_Opng);
            F.FaDprnDelete(K, lCust, lInfo);
            Assert.Empty(F.FaDprnRetrieve(K, lCust, 1).DprMns);
            FaMiscInfo lMisc = F.FaMiscRetrieve(K, lCust, 1);
            lMisc.FaClyMisc[0].Co_Name = "P11 Misc";
            F.FaMiscSave(K, lCust, lMisc);
            Assert.Equal("P11 Misc", F.FaMiscRetrieve(K, lCust, 1).FaClyMisc.Single().Co_Name);
            // Deleting the misc details also leaves the client's year-1 chart empty.
            F.FaMiscDelete(K, lCust, lMisc);
            Assert.Empty(F.FaClyAccRetrieve(K, lCust, 1).MstClyAccMn);
        }
    }
}
