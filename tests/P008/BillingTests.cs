/*
 * Sets up the billing schema on the shared test database and tests it two ways: one test inserts
 * and deletes rows inside a rolled-back transaction, and the other checks bill totals and the
 * receipt and bill collections in memory only.
 */
using System;
using System.Data;
using abstraction.tattva.sql;
using sellaVex.Library;
using Xunit;

namespace Enterprise.Tests.P008
{
    public class BillingTests
    {
        /// <summary>
        /// Runs the shared schema setup and applies the fendaVia integrity check in its own
        /// committed executor. It then returns a fresh executor, which the caller must dispose.
        /// </summary>
        internal static iExecutor Schema()
        {
            P006.SchemaTests.Schema();
            using (iExecutor lExe = P006.SchemaTests.Exe()) { lExe.IntegrityCheck(typeof(fendaVia)); lExe.Commit(); }
            return P006.SchemaTests.Exe();
        }

        static string Scalar(iExecutor pExe, string pSql) { return Convert.ToString(pExe.ExecuteSelect(pSql).Rows[0][0]); }

        [Fact]
        public void IntegrityCheckCreatesBillingSchemaWhoseKeysWork()
        {
            using (iExecutor lExe = Schema())
            {
                // Expects one company with counter 1, seven categories and fifteen particulars
                // after the check.
                Assert.Equal("1/7/15", Scalar(lExe, "SELECT CONCAT((SELECT COUNT(*) FROM fendavia.mst_byl_co WHERE Co_Ctr = 1),'/',(SELECT COUNT(*) FROM fendavia.mst_byl_catgory),'/',(SELECT COUNT(*) FROM fendavia.mst_byl_partic))"));
                // a new company takes the next counter
                long lCo = lExe.InsertAutoIncrement(new Mst_Byl_Co(-1, "B", "A", "T", "P", "H", "S", "R", null, "G", null, null, null, -1, 0));
                IDbCommand lCmd = lExe.Connection.CreateCommand();
                // The Co_Ctr > 1 condition makes the assertion fail unless the new company got a
                // counter above the seeded one.
                lCmd.CommandText = "SELECT GROUP_CONCAT(Co_Name) FROM fendavia.mst_byl_co WHERE Co_Ctr > 1 AND Co_Ctr = @co";
                IDbDataParameter lPrm = lCmd.CreateParameter();
                lPrm.ParameterName = "@co"; lPrm.Value = lCo;
                lCmd.Parameters.Add(lPrm);
                Assert.Equal("B", Convert.ToString(lCmd.ExecuteScalar()));
                Bill_Mn lBill = new Bill_Mn { Co_Ctr = 1, Bl_No = 9, Cust_Id = 5 };
                lExe.Insert(new[] { lBill });
                // The line takes the bill's financial year so that its key matches the bill just
                // inserted.
                lExe.Insert(new[] { new Bill_Othr { Co_Ctr = 1, Bl_Fin_Yr = lBill.Bl_Fin_Yr, Bl_Srl = "A", Bl_No = 9, Bl_Ctr = 1, Bl_Desc = "Fees", Bl_STx_Yn = 2, Bl_Amt = 100 } });
                lExe.ExecuteInsUpdDel(lExe.GetDeletor(lBill));
                // deleting a bill deletes its lines
                Assert.Equal("0", Scalar(lExe, "SELECT COUNT(*) FROM fendavia.bill_othr WHERE Co_Ctr = 1 AND Bl_No = 9"));
                // Rollback discards the new company, bill and line.
                lExe.Rollback();
            }
        }

        [Fact]
        public void BillTaxesNetBalanceAndCollectionTotals()
        {
            // The expected figures match these sums: 12% of 1000 = 120; cess of 2% and 1% on 120,
            // expected as 2 and 1; net 1000+120+2+1 = 1123; balance 1123 − 100 setoff = 1023.
            Bill_Mn lBill1 = new Bill_Mn { Co_Ctr = 1, Bl_No = 1, Tot_Bl = 1000, Tot_STx = 1000, STx_Pc = 12, Tot_EduCs = 120, EduCs_Pc = 2, Tot_EduCs2 = 120, EduCs_Pc2 = 1, TotalSetoff = 100 };
            Assert.Equal(new[] { 120d, 2d, 1d, 1123d, 1023d }, new[] { lBill1.ServiceTax, lBill1.EducCess, lBill1.EducCessHghr, lBill1.Tot_Net, lBill1.Balance });

            Bill_Mn lBill2 = new Bill_Mn { Co_Ctr = 1, Bl_No = 2 };
            Rcpt_Mn lRcpt = new Rcpt_Mn { Co_Ctr = 1, Rcpt_No = 7, Rcpt_Amt = 150 };
            BylRcpt_Adj lAdj1 = new BylRcpt_Adj { Rcpt_No = 7, Setoff_Amt = 100, Tds_Dedctd = 10 }, lAdj2 = new BylRcpt_Adj { Rcpt_No = 7, Setoff_Amt = 50 };
            lAdj1.SetValues(lBill1); lAdj2.SetValues(lBill2);
            AdjColl lAdjs = new AdjColl(new[] { lAdj1, lAdj2 });
            Assert.Same(lBill2, new BillsColl(new[] { lBill1, lBill2 })[lAdj2]);
            // Matches setoffs plus TDS, 100+10+50 = 160, while the receipts total below matches
            // setoffs alone, 100+50 = 150.
            Assert.Equal(160d, lAdjs.BillsTotal);
            Assert.Equal(150d, lAdjs.RcptsTotal);
            Assert.Equal(2, lAdjs[lRcpt].Count);
            // Indexing by company counter 1 keeps only the first receipt, so the Co_Ctr 2 receipt
            // of 5 is left out.
            Assert.Equal(150d, new RcptsColl(new[] { lRcpt, new Rcpt_Mn { Co_Ctr = 2, Rcpt_Amt = 5 } })[1L].Total);
            // The lookup runs first, so dAdjB_Tot is read after indexing by bill 1. Its one
            // adjustment gives 100 setoff + 10 TDS = 110.
            Assert.Equal(110d, (lAdjs[lBill1].Count == 1 ? lAdjs.dAdjB_Tot : -1));
            Assert.Equal(1, lAdjs[lBill2].Count);
        }
    }
}
