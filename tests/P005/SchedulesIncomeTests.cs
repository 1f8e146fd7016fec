/*
 * Tests the income-schedule save and retrieve calls of the remote service. Each test creates a
 * fresh client through the inherited NewClient, builds an Info with main rows, child rows and a
 * note, and stamps it with the client id using the Info's own method. It then saves the Info twice
 * and reads it back once. Because the asserts use Single, they fail if the second save adds rows
 * instead of replacing them. The Count helper reads a table directly through ExecuteSelect, to
 * check rows that a save writes outside its own schedule.
 */
using System;
using System.Linq;
using cyraVel.Library0708;
using Xunit;

namespace Enterprise.Tests.P005
{
    /// <summary>Income schedules: each Info saved twice through the service comes back once, with its notes.</summary>
    [Collection("Service")]
    public class SchedulesIncomeTests : ServiceSession
    {
        /// <summary>
        /// xUnit passes in the one ServiceFixture of the "Service" collection, and the base
        /// constructor logs in, so S and K are ready before each test runs.
        /// </summary>
        public SchedulesIncomeTests(ServiceFixture pFixture) : base(pFixture) { }

        /// <summary>
        /// Wraps plain text as an Anx_Notes; the asserts read it back through Anx_Note_Str, not
        /// through the Anx_Note property set here.
        /// </summary>
        static Anx_Notes Note(string pText) { return new Anx_Notes { Anx_Note = pText }; }

        /// <summary>
        /// Counts one client's rows in a cs0708 table. pWhere is appended verbatim after the
        /// Cust_Id filter, so a non-empty value must begin with " and ". The empty default counts
        /// all of that client's rows.
        /// </summary>
        int Count(string pTable, long pId, string pWhere = "")
        {
            // count(*) returns one row with one column, and Convert.ToInt32 turns that cell into
            // an int whatever numeric type the DataTable holds.
            return Convert.ToInt32(S.ExecuteSelect(K, "select count(*) from cs0708." + pTable + " where Cust_Id = " + pId + pWhere).Rows[0][0]);
        }

        [Fact]
        public void Salary()
        {
            // Each test uses its own client code, so its rows stay apart from those of other tests
            // in the shared database.
            long lId = NewClient("PI01");
            Anx_Sal_Mn lSal = new Anx_Sal_Mn { Co_Name = "Employer", TDS = 100 };
            lSal.OthersDedn = new[] { new Anx_Sal_Othr { Amt1 = 5 } };
            // UpdateInTds is set to true. The final assert then expects exactly one Anx_Tax_Pd_Ast
            // row tagged '081_Salary' after two saves, so the second save must replace that row
            // rather than add one.
            SalaryInfo lInfo = new SalaryInfo { SalariesMn = new[] { lSal }, AnxNotes = Note("sal note"), UpdateInTds = true };
            // SetNumbering stamps the rows with lId before saving, and the same stamped object is
            // then sent twice.
            lInfo.SetNumbering(lId);
            S.SalarySave(K, lId, lInfo);
            // The repeated save is what the test checks: each Single below passes only if the
            // service replaces this client's salary rows.
            S.SalarySave(K, lId, lInfo);
            lInfo = S.SalaryRetrieve(K, lId);
            Assert.Equal("Employer", lInfo.SalariesMn.Single().Co_Name);
            // Single is also applied to the child list, so the OthersDedn rows must not be
            // duplicated either.
            Assert.Equal(5, lInfo.SalariesMn[0].OthersDedn.Single().Amt1);
            Assert.Equal("sal note", lInfo.AnxNotes.Anx_Note_Str);
            Assert.Equal(1, Count("Anx_Tax_Pd_Ast", lId, " and P_Fix_Cd = '081_Salary'"));
        }

        [Fact]
        public void HouseProperty()
        {
            long lId = NewClient("PI02");
            // lSo picks the kind of house property. 1 goes through SopSave and 2 through OhpSave.
            // It is also built into the name, the note and the deduction amount, so that each
            // retrieved object can be matched to what was saved.
            foreach (int lSo in new[] { 1, 2 })
            {
                Anx_Hp_Mn lHp = new Anx_Hp_Mn { Hp_Name = "House " + lSo };
                // Both kinds carry the same "02Sop" deduction code. Only O_Amt1 differs, and the
                // asserts use it to tell the two apart.
                lHp.OthersDedn = new[] { new Anx_Hp_Othr { P_Fix_Cd = "02Sop", Hp_SCtr = 1, O_Amt1 = lSo } };
                // lSo is passed to the HpInfo constructor, and the retrieve loop then reads Hp_SO
                // back from the saved row.
                HpInfo lInfo = new HpInfo(lSo) { HpsMn = new[] { lHp }, AnxNotes = Note("hp " + lSo) };
                lInfo.SetNumbering(lId);
                // Each kind is saved twice through its own call, so the duplicate check applies to
                // both save paths.
                for (int i = 0; i < 2; i++)
                    if (lSo == 1) S.SopSave(K, lId, lInfo); else S.OhpSave(K, lId, lInfo);
            }
            // Both retrieves go through one loop. Hp_SO read from the returned row decides what
            // the asserts expect. For example, Hp_SO 2 must come with "House 2", deduction amount
            // 2 and note "hp 2".
            foreach (HpInfo lInfo in new[] { S.SopRetrieve(K, lId), S.OhpRetrieve(K, lId) })
            {
                int lSo = lInfo.HpsMn.Single().Hp_SO;
                Assert.Equal("House " + lSo, lInfo.HpsMn[0].Hp_Name);
                Assert.Equal(lSo, lInfo.HpsMn[0].OthersDedn.Single().O_Amt1);
                Assert.Equal("hp " + lSo, lInfo.AnxNotes.Anx_Note_Str);
            }
        }

        [Fact]
        public void BusinessWithDepreciation()
        {
            long lId = NewClient("PI03");
            // The depreciation block gives a third level of nesting: business, then depreciation
            // asset, then individual addition.
            Anx_Bp_Dpr_Mn lDpr = new Anx_Bp_Dpr_Mn { Dpr_Name = "Plant", Dpr_Rate = 15 };
            lDpr.IndvdlDprAddtns = new[] { new Anx_Bp_Dpr_Othr { Addn_Desc = "Lathe", Addn_Amt = 50 } };
            Anx_BP_Mn lBp = new Anx_BP_Mn { Co_Name = "Shop", TDS = 10 };
            // Ics and DprMn are two separate child lists of the same business row, and each is
            // checked after the round trip.
            lBp.Ics = new[] { new Anx_BP_Othr { P_Fix_Cd = "0302", O_Amt1 = 7 } };
            lBp.DprMn = new[] { lDpr };
            BpInfo lInfo = new BpInfo { BpsMn = new[] { lBp }, AnxNotes = Note("bp note") };
            lInfo.SetNumbering(lId);
            S.BpSave(K, lId, lInfo);
            // Saving twice must replace all three levels. The Single calls below fail if any level
            // holds a copy.
            S.BpSave(K, lId, lInfo);
            lInfo = S.BpRetrieve(K, lId);
            lBp = lInfo.BpsMn.Single();
            Assert.Equal(7, lBp.Ics.Single().O_Amt1);
            Assert.Equal("Lathe", lBp.DprMn.Single().IndvdlDprAddtns.Single().Addn_Desc);
            Assert.Equal("bp note", lInfo.AnxNotes.Anx_Note_Str);
        }

        [Fact]
        public void SpfUrfAndPresumptive()
        {
            long lId = NewClient("PI04");
            // SpfInfo takes its module as a string, here the name of the eModules.BpSPF value.
            SpfInfo lSpf = new SpfInfo(cyraVel.Common0708.eModules.BpSPF.ToString()) { AnxNotes = Note("spf note") };
            lSpf.SpfMn = new[] { new Anx_Spf_Urf_Mn { Descrptn = "Firm", Prof_Amt = 9 } };
            lSpf.SpfDedn = new[] { new Anx_Spf_Urf_Othr { O_Desc = "Int", O_Amt = 1 } };
            // The three Infos use different stamping methods: SetCustIdModule for SPF and URF, and
            // SetCustIdCtr for the presumptive one once its rows are in place.
            lSpf.SetCustIdModule(lId);
            UrfInfo lUrf = new UrfInfo { AnxNotes = Note("urf note") };
            lUrf.UrfMn = new[] { new Anx_Spf_Urf_Mn { Descrptn = "Urf" } };
            lUrf.UrfDedn = new[] { new Anx_Spf_Urf_Othr { O_Desc = "Ded", O_Amt = 2 } };
            lUrf.SetCustIdModule(lId);
            Anx_Bp_Pi_Mn lPi = new Anx_Bp_Pi_Mn { PI_Modu = 2 };
            lPi.IndividualAddns = new[] { new Anx_Bp_Pi_Othr { O_Name = "Add", O_Amt = 3 } };
            PiInfo lPiInfo = new PiInfo { AnxNotes = Note("pi note") };
            // Presumptive rows go in through SetAD_AE_AF, not a property, and the assert reads
            // them back from MnItems_44AE. So the PI_Modu 2 row is expected to end up in that
            // list.
            lPiInfo.SetAD_AE_AF(new[] { lPi });
            lPiInfo.SetCustIdCtr(lId);
            // The three saves are interleaved and each runs twice. The asserts therefore also show
            // that saving one schedule leaves the others' rows in place.
            for (int i = 0; i < 2; i++) { S.SpfSave(K, lId, lSpf); S.UrfSave(K, lId, lUrf); S.PiSave(K, lId, lPiInfo); }
            lSpf = S.SpfRetrieve(K, lId);
            Assert.Equal("Firm", lSpf.SpfMn.Single().Descrptn);
            Assert.Equal(1, lSpf.SpfDedn.Single().O_Amt);
            Assert.Equal("spf note", lSpf.AnxNotes.Anx_Note_Str);
            lUrf = S.UrfRetrieve(K, lId);
            Assert.Equal(2, lUrf.UrfDedn.Single().O_Amt);
            Assert.Equal("urf note", lUrf.AnxNotes.Anx_Note_Str);
            lPiInfo = S.PiRetrieve(K, lId);
            Assert.Equal(3, lPiInfo.MnItems_44AE.Single().IndividualAddns.Single().O_Amt);
            Assert.Equal("pi note", lPiInfo.AnxNotes.Anx_Note_Str);
        }

        [Fact]
        public void PartnersAndBeneficiaries()
        {
            // Two clients are needed: the firm that owns the partner rows, and a partner client
            // that a row points to through PCust_Id.
            long lFirm = NewClient("PI05"), lPartner = NewClient("PI05P");
            PtnrBInfo lInfo = new PtnrBInfo { PbdMn = new[] { new Anx_Ptnr_Benf_Mn { PName = "Partner", PCust_Id = lPartner, Prof_Pc = 50 } } };
            lInfo.SetCustId_Ctr(lFirm);
            S.PtnrBSave(K, lFirm, lInfo);
            S.PtnrBSave(K, lFirm, lInfo);
            Assert.Equal("Partner", S.PtnrBRetrieve(K, lFirm).PbdMn.Single().PName);
            // PbPartnerData looks the link up from the partner's side. The row returned for
            // lPartner must carry lFirm as its Cust_Id.
            Assert.Equal(lFirm, S.PbPartnerData(K, lPartner).PbdMn.Single().Cust_Id);
        }

        [Fact]
        public void SpeculationAndCapitalGains()
        {
            long lId = NewClient("PI06");
            Anx_Cg_Mn lSi = new Anx_Cg_Mn { Cg_Name = "Shares" };
            lSi.IndividualExpenses = new[] { new Anx_Cg_Othr { Cg_Desc = "Brokerage", Cg_Amt = 4 } };
            // The 1 given to SpecInfo is the same number later passed to SiRetrieve, and the
            // retrieve returns rows only under it.
            SpecInfo lSpec = new SpecInfo(1) { MainItems = new[] { lSi }, AnxNotes = Note("si note") };
            lSpec.SetDefaults(lId);
            // Cg_Module is set to Long_T. CgRetrieve with 1 must still return this single row with
            // its expense.
            Anx_Cg_Mn lCg = new Anx_Cg_Mn { Cg_Name = "Land", Cg_Module = iCGMode.Long_T };
            lCg.IndividualExpenses = new[] { new Anx_Cg_Othr { Cg_Desc = "Stamp", Cg_Amt = 6 } };
            // CgInfo holds three separate notes. The assert reads them in the order st, lt, xi and
            // expects each to keep its own text.
            CgInfo lCgInfo = new CgInfo(1) { MainItems = new[] { lCg }, AnxNotesSt = Note("st"), AnxNotesLt = Note("lt"), AnxNotesXi = Note("xi") };
            lCgInfo.SetNumbering(lId);
            CgDiInfo lDi = new CgDiInfo { DiMn = new[] { new Anx_CG_Deem { Di_Desc = "Deemed", Di_SV_Amt = 8 } }, AnxNotes = Note("di note") };
            lDi.SetCustId_Ctr(lId);
            // All three capital-gains schedules are saved twice in turn, so each one's rows must
            // survive the other saves.
            for (int i = 0; i < 2; i++) { S.SiSave(K, lId, lSpec); S.CgSave(K, lId, lCgInfo); S.CgDiSave(K, lId, lDi); }
            lSpec = S.SiRetrieve(K, lId, 1);
            Assert.Equal(4, lSpec.MainItems.Single().IndividualExpenses.Single().Cg_Amt);
            Assert.Equal("si note", lSpec.AnxNotes.Anx_Note_Str);
            lCgInfo = S.CgRetrieve(K, lId, 1);
            Assert.Equal(6, lCgInfo.MainItems.Single().IndividualExpenses.Single().Cg_Amt);
            Assert.Equal(new[] { "st", "lt", "xi" }, new[] { lCgInfo.AnxNotesSt, lCgInfo.AnxNotesLt, lCgInfo.AnxNotesXi }.Select(n => n.Anx_Note_Str));
            lDi = S.CgDiRetrieve(K, lId);
            Assert.Equal(8, lDi.DiMn.Single().Di_SV_Amt);
            Assert.Equal("di note", lDi.AnxNotes.Anx_Note_Str);
        }

        [Fact]
        public void OtherSourcesWithNscInterest()
        {
            long lId = NewClient("PI07");
            IfosInfo lInfo = new IfosInfo { AnxNotes = Note("os note") };
            // Two income rows for one client: a bank-interest row with 50 of TDS, and an NSC row
            // with a date.
            lInfo.IfosMn = new[] {
                new Anx_Ifos_Mn { P_Fix_Cd = "051BnkInt", Os_Ctr = 1, Os_Amt = 500, Os_Tds = 50 },
                new Anx_Ifos_Mn { P_Fix_Cd = "051NscAcc", Os_Ctr = 1, Os_Amt = 120, Os_Date = new DateTime(2005, 4, 1) } };
            lInfo.SetCustId_Ctr(lId);
            S.IfosSave(K, lId, lInfo);
            S.IfosSave(K, lId, lInfo);
            lInfo = S.IfosRetrieve(K, lId);
            // OrderBy on P_Fix_Cd puts "051BnkInt" before "051NscAcc", since 'B' sorts before 'N'.
            // That gives the expected amounts in the order 500, 120.
            Assert.Equal(new[] { 500d, 120d }, lInfo.IfosMn.OrderBy(m => m.P_Fix_Cd).Select(m => m.Os_Amt));
            Assert.Equal("os note", lInfo.AnxNotes.Anx_Note_Str);
            // Saving the NSC interest row must also leave a Chapter VI-A row coded 061_80cANSC
            // with the same 120, read through D6aRetrieve.
            Assert.Equal(120d, S.D6aRetrieve(K, lId).D80cMn.Single(d => d.P_Fix_Cd == "061_80cANSC").D_Amt1);
            // Exactly one taxes-paid row for the bank interest after two saves, the row that comes
            // from the TDS on that income.
            Assert.Equal(1, Count("Anx_Tax_Pd_Ast", lId, " and P_Fix_Cd = '051BnkInt'"));
        }
    }
}
