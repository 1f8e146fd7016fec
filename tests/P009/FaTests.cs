/*
 * Builds a small in-memory chart of ten accounts and four vouchers. Tests then check that FaHelper
 * opens, totals and closes balances, and that billing data posts balanced vouchers under
 * mercantile and cash accounting. They also check that accounts export to income-tax items by
 * prefix code. One test instead runs the accounting integrity check against the database once the
 * billing schema exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using abstraction.tattva.sql;
using cs_Fa.Library0708;
using cyraVel.Library0708;
using sellaVex.Library;
using Xunit;

namespace Enterprise.Tests.P009
{
    public class FaTests
    {
        static string Scalar(iExecutor pExe, string pSql) { return Convert.ToString(pExe.ExecuteSelect(pSql).Rows[0][0]); }

        [Fact]
        public void IntegrityCheckAddsAccountingTablesAndChart()
        {
            // Creates the billing schema first and disposes the returned executor, since only the
            // database state is needed.
            P008.BillingTests.Schema().Dispose();
            using (iExecutor lExe = P006.SchemaTests.Exe()) { lExe.IntegrityCheck(typeof(cs_Fa.Library0708.cs0708)); lExe.Commit(); }
            using (iExecutor lExe = P006.SchemaTests.Exe())
            {
                Assert.Equal("25/211/5", Scalar(lExe, "SELECT CONCAT((SELECT COUNT(*) FROM cs0708.fa_mst_group),'/',(SELECT COUNT(*) FROM cs0708.fa_mst_acc),'/',(SELECT COUNT(*) FROM cs0708.fa_mst_nrrtn))"));
            }
        }

        // Chart: capital 10, cash 11, bank 12, cess 13, service tax 14, debtors 15, TDS 16, discount 17, fees 18, rent 19.
        static TranInfo Books(params Fa_Cly_Tran_Mn[] pVouchers)
        {
            TranInfo lInfo = new TranInfo();
            lInfo.MstClyGrp = new[] { new Fa_Cly_Group(1, 1, 1, GroupTypes.BL, "Liab", 1), new Fa_Cly_Group(1, 1, 2, GroupTypes.BA, "Asset", 2),
                new Fa_Cly_Group(1, 1, 3, GroupTypes.PI, "Income", 3), new Fa_Cly_Group(1, 1, 4, GroupTypes.PE, "Exp", 4) };
            // Gives the group for each account index: capital, cess and service tax go under
            // liabilities; cash, bank, debtors and TDS under assets; fees under income; discount
            // and rent under expenses.
            int[] lGrp = { 1, 2, 2, 1, 1, 2, 2, 4, 3, 4 };
            int[] lType = { AccountTypes.CAP, AccountTypes.CSH, AccountTypes.BNK, AccountTypes.ECS, AccountTypes.STX, AccountTypes.SDR, AccountTypes.TDS, AccountTypes.DIS, AccountTypes.PRF, AccountTypes.OTH };
            lInfo.MstClyAcc = Enumerable.Range(0, 10).Select(i => new Fa_Cly_Acc(1, 1, lGrp[i], 10 + i, "A" + i, "", "", i, lType[i], 0, 0, 0, 1, "")).ToArray();
            lInfo.TranMns = pVouchers;
            return lInfo;
        }

        static Fa_Cly_Tran_Mn Vchr(int pNo, DateTime pDate, long pDr, long pCr, double pAmt)
        {
            Fa_Cly_Tran_Mn lMn = new Fa_Cly_Tran_Mn(1, 1, pNo, pDate, pAmt, "", 0);
            // Each voucher gets one debit line on pDr and one credit line on pCr for the same
            // amount, so it always balances.
            lMn.OtherItems = new[] { new Fa_Cly_Tran_Othr(1, 1, pNo, pDr, pDr, 1, 0, pAmt, "", "dr" + pNo, DateTime.MinValue), new Fa_Cly_Tran_Othr(1, 1, pNo, pCr, pCr, 2, 1, pAmt, "", "cr" + pNo, DateTime.MinValue) };
            return lMn;
        }

        static FaHelper Helper()
        {
            return new FaHelper(1, new FaMiscInfo(), Books(Vchr(1, new DateTime(2007, 3, 15), 11, 10, 500), Vchr(2, new DateTime(2007, 6, 1), 11, 18, 1000),
                Vchr(3, new DateTime(2007, 7, 1), 19, 11, 300), Vchr(4, new DateTime(2008, 5, 1), 19, 11, 999)));
        }

        [Fact]
        public void FaHelperOpensBalancesTotalsAccountsAndCountsProfit()
        {
            FaHelper lFa = Helper();
            Fa_Cly_Acc lCash = lFa.DicAccounts[11];
            // The expected figures treat the March 2007 voucher as opening and the May 2008 one as
            // outside the year. Closing is 500 + 1000 − 300 = 1200.
            Assert.Equal(new[] { 500d, 1000d, 300d, 1200d }, new[] { lCash.Opng_Bal, lCash.DrTotal, lCash.CrTotal, lCash.ClosingBalance });
            Assert.Equal(-500d, lFa.DicAccounts[10].ClosingBalance);
            // Profit is fees of 1000 less rent of 300; the 999 rent of May 2008 is not counted.
            Assert.Equal(700d, lFa.CurrYrProfit);
            Assert.True(lFa.HasData);
        }

        [Fact]
        public void BillingVouchersBalanceAndPostByAccountingSystem()
        {
            FaHelper lFa = Helper();
            FaBillingHelper lBh = new FaBillingHelper(new Dictionary<long, Mst_Cly_Off> { { 5, new Mst_Cly_Off { Cust_Id = 5 } } }, lFa);
            DateTime lDay = new DateTime(2007, 8, 1);
            Func<long, Rcpt_Mn> lRcpt = co => new Rcpt_Mn { Co_Ctr = co, Rcpt_No = 1, Cust_Id = 5, Rcpt_Dt = lDay, Rcpt_Amt = 900 };
            Func<long, BylRcpt_Adj> lAdj = co => new BylRcpt_Adj { Co_Ctr = co, Rcpt_No = 1, Tds_Dedctd = 100, Adjstd_Amt = 23 };
            AdjInfo lMerc = new AdjInfo { Bills = new[] { new Bill_Mn { Bl_No = 1, Cust_Id = 5, Bl_Dt = lDay, Tot_Bl = 1000, Tot_STx = 1000, STx_Pc = 12, Tot_EduCs = 120, EduCs_Pc = 2, Tot_EduCs2 = 120, EduCs_Pc2 = 1 } },
                Rcpts = new[] { lRcpt(1) }, AdjMn = new[] { lAdj(1) } };
            AdjInfo lCash = new AdjInfo { Rcpts = new[] { lRcpt(2) }, AdjMn = new[] { lAdj(2) } };
            // Company 1 uses mercantile accounting and gets the bill; company 2 uses cash basis
            // and has only a receipt and an adjustment.
            Mst_Byl_Co[] lCos = { new Mst_Byl_Co { Co_Ctr = 1, Cust_Id = 1, Cash_Merc = AccgSystem.Merc }, new Mst_Byl_Co { Co_Ctr = 2, Cust_Id = 1, Cash_Merc = AccgSystem.Cash } };
            lBh.ProcessBillingData(lCos, new[] { lMerc, lCash });
            // Merge comes after ProcessBillingData, so lFa takes in the vouchers just produced.
            lFa.Merge(lBh);

            // the 4 own vouchers, then bill, receipt, TDS for mercantile, receipt and TDS for cash basis
            Assert.Equal(4 + 5, lFa.FaClyTransMns.Length);
            foreach (Fa_Cly_Tran_Mn lV in lFa.FaClyTransMns)
                Assert.Equal(lV.OtherItems.Where(o => o.Dr_Cr == 0).Sum(o => o.Amount), lV.OtherItems.Where(o => o.Dr_Cr == 1).Sum(o => o.Amount));
            // Matches the net bill of 1123 less 900 received, 100 TDS and 23 adjusted.
            Assert.Equal(100d, lBh.PartyAccs[5].ClosingBalance);
            // Both companies' 900 receipts land in cash, on top of its 1200.
            Assert.Equal(1200d + 900 + 900, lFa.DicAccounts[11].ClosingBalance);
            Assert.Equal(200d, lFa.DicAccounts[16].DrTotal);
            // Cess is credited 2 + 1 = 3, from the mercantile bill only.
            Assert.Equal(-3d, lFa.DicAccounts[13].ClosingBalance);
            Assert.Single(lFa.DicAccounts[13].FaClyTransColl);   // the bill's two cess lines, one voucher
        }

        [Fact]
        public void ImportIntoITaxExportsTotalsOrLinesByPrefix()
        {
            FaHelper lFa = Helper();
            lFa.DicAccounts[10].P_Fix_Cd = "BP1"; lFa.DicAccounts[10].Acc_Tot = 2;
            lFa.DicAccounts[19].P_Fix_Cd = "BP2";
            lFa.DicAccounts[11].P_Fix_Cd = "HP1";
            // Capital, with Acc_Tot 2, yields one item for its balance. Rent yields its voucher
            // line of 300 but not the 999 of May 2008. Cash is skipped because HP1 does not start
            // with BP.
            List<FaItItem> lItems = new FaClyAccColl(lFa.FaClyAccs).ImportIntoITax("BP");
            Assert.Equal("A0 500 BP1 1|dr3 300 BP2 0", string.Join("|", lItems.Select(i => i.Desc + " " + i.Amount + " " + i.PFixCd + " " + i.Dr_Cr)));
            // Export copies the item's prefix code and amount into the annexure row.
            Anx_Hp_Othr lParam = lItems[1].Export<Anx_Hp_Othr>();
            Assert.Equal("BP2 300", lParam.P_Fix_Cd + " " + lParam.P_Amount);
        }
    }
}
