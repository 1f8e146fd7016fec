/*
 * Each test creates its own client, fills one or two schedule Info objects, stamps them with that
 * client's id through the Info's own method, saves through Twice and reads the schedule back
 * through the matching retrieve call. The assertions use Single, so a repeated save must replace
 * the client's rows rather than add to them. Row builds the rows that are keyed by a fix code. The
 * proxy S and session key K come from ServiceSession, so every call here relies on the login made
 * in its constructor.
 */
using System;
using System.Linq;
using abstraction.tattva.sql;
using cyraVel.Common0708;
using cyraVel.Library0708;
using Xunit;

namespace Enterprise.Tests.P005
{
    /// <summary>
    /// Chapter VI-A to service tax: each schedule's Info, stamped by its own methods as the client does, is saved twice
    /// through the remoting proxy and read back once, with its rows and notes.
    /// </summary>
    [Collection("Service")]
    public class SchedulesTaxTests : ServiceSession
    {
        /// <summary>
        /// xUnit passes the single ServiceFixture shared by the "Service" collection, and the base
        /// constructor logs in before each test.
        /// </summary>
        public SchedulesTaxTests(ServiceFixture pFixture) : base(pFixture) { }

        /// <summary>
        /// Builds a fix-code row. T is created through its parameterless constructor, its P_Fix_Cd
        /// property is set by reflection, and then pSet fills in the amounts. T must have a public
        /// settable P_Fix_Cd property that takes a string; otherwise GetProperty returns null and
        /// the SetValue call throws.
        /// </summary>
        static T Row<T>(string pFixCd, Action<T> pSet) where T : new()
        {
            T lRow = new T();
            typeof(T).GetProperty("P_Fix_Cd").SetValue(lRow, pFixCd, null);
            pSet(lRow);
            return lRow;
        }

        /// <summary>
        /// Runs the same save twice in a row. A save that appends instead of replacing the client's
        /// rows makes the Single assertions that follow fail.
        /// </summary>
        static void Twice(Action pSave) { pSave(); pSave(); }

        [Fact]
        public void ChapterVIA()
        {
            long lId = NewClient("S10D6A");
            D6aInfo lInfo = new D6aInfo();
            // The two rows carry different fix codes. The reads below expect SplitD6aModules to
            // separate them, putting the 500 row under D80cMn and the 70 row under D6aMn.
            lInfo.SplitD6aModules(new[] { Row<Anx_D6a_Mn>("061_80cPF", r => { r.D_Ctr = 1; r.D_Amt1 = 500; }), Row<Anx_D6a_Mn>("062_80D", r => { r.D_Ctr = 1; r.D_Amt1 = 70; }) });
            lInfo.AnxNotes.Anx_Note = new Text("VI-A note");
            // Stamping happens last, once the rows and note are in place, and every test in this
            // class keeps that order before saving.
            lInfo.SetCustId_Ctr(lId);
            Twice(() => S.D6aSave(K, lId, lInfo));
            D6aInfo lBack = S.D6aRetrieve(K, lId);
            Assert.Equal(500, lBack.D80cMn.Single().D_Amt1);
            Assert.Equal(70, lBack.D6aMn.Single().D_Amt1);
            // The note is written as a Text object but read back as a string through Anx_Note_Str.
            Assert.Equal("VI-A note", lBack.AnxNotes.Anx_Note_Str);
        }

        [Fact]
        public void AgriculturalAopAndMinors()
        {
            long lId = NewClient("S10AGR");
            AgrAopInfo lAgr = new AgrAopInfo();
            lAgr.AgrIncm.M_Amt1 = 1000;
            lAgr.SetCustIdModule(lId);
            Twice(() => S.AgrAopSave(K, lId, lAgr));
            MinorInfo lMinor = new MinorInfo();
            lMinor.Children = new[] { new MinorChild() };
            lMinor.Children[0].NameItem.M_Desc = "Kid";
            // A MinorChild built with its default constructor must already hold a NameItem and a
            // non-empty Incomes array, or these assignments throw.
            lMinor.Children[0].Incomes[0].M_Amt1 = 300;
            // MinorInfo is stamped with SetNumbering, not with the SetCustId methods the other
            // Infos use.
            lMinor.SetNumbering(lId);
            Twice(() => S.MinorSave(K, lId, lMinor));
            Assert.Equal(1000, S.AgrAopRetrieve(K, lId).AgrIncm.M_Amt1);
            MinorChild lChild = S.MinorRetrieve(K, lId).Children.Single();
            // The child read back exposes the saved NameItem description as Name.
            Assert.Equal("Kid", lChild.Name);
            Assert.Equal(300, lChild.Incomes[0].M_Amt1);
        }

        [Fact]
        public void ExemptIncomeAndSection11()
        {
            long lId = NewClient("S10XMP");
            XmptIncmInfo lXmpt = new XmptIncmInfo();
            lXmpt.AddXmptIncms(new[] { Row<Anx_Misc_Prm>(Parameter.pfcXmptIPpfInt, r => r.M_Amt1 = 40) });
            lXmpt.AnxNotes.Anx_Note = new Text("exempt note");
            lXmpt.SetCustIdModule(lId);
            Twice(() => S.XmptIncmSave(K, lId, lXmpt));
            Xmpt11Info l11 = new Xmpt11Info();
            // Two rows with different fix codes go in through one AddXmptIncms call. The reads
            // below expect the 60 row under XmptMn and the 5 row under DmdIncm.
            l11.AddXmptIncms(new[] { Row<Anx_Misc_Prm>("073_AS_CT", r => r.M_Amt1 = 60), Row<Anx_Misc_Prm>("074_11_3", r => r.M_Amt1 = 5) });
            l11.AnxNotes.Anx_Note = new Text("u/s 11 note");
            l11.SetCustIdModule(lId);
            Twice(() => S.Xmpt11Save(K, lId, l11));
            // Both exempt schedules are saved for the same client before either is read, so these
            // reads also check that the two saves do not overwrite each other.
            XmptIncmInfo lBack = S.XmptIncmRetrieve(K, lId);
            Assert.Equal(40, lBack.XmptIMn.Single().M_Amt1);
            Assert.Equal("exempt note", lBack.AnxNotes.Anx_Note_Str);
            Xmpt11Info lBack11 = S.Xmpt11Retrieve(K, lId);
            Assert.Equal(60, lBack11.XmptMn.Single().M_Amt1);
            Assert.Equal(5, lBack11.DmdIncm.Single().M_Amt1);
            Assert.Equal("u/s 11 note", lBack11.AnxNotes.Anx_Note_Str);
        }

        [Fact]
        public void UnabsorbedLossAndClubbing()
        {
            long lId = NewClient("S10UAL");
            UalInfo lUal = new UalInfo();
            // UAL rows are set directly with no fix code, and SetCustId_AssYr stamps them.
            lUal.UalMn = new[] { new Anx_UAL_Mn { Ass_Yr = 2005, Busns_L = 900 } };
            lUal.SetCustId_AssYr(lId);
            Twice(() => S.UnaLossSave(K, lId, lUal));
            Assert.Equal(900, S.UnaLossRetrieve(K, lId).UalMn.Single().Busns_L);
            InOutInfo lInOut = new InOutInfo();
            // In and out rows travel in one InOutInfo and must come back on their own lists.
            lInOut.InMn = new[] { new Anx_InOut { Ref_No = "IN1" } };
            lInOut.OutMn = new[] { new Anx_InOut { Ref_No = "OUT1" } };
            lInOut.SetCustId_Ctr(lId);
            Twice(() => S.InOutSave(K, lId, lInOut));
            InOutInfo lBack = S.InOutRetrieve(K, lId);
            Assert.Equal("IN1", lBack.InMn.Single().Ref_No);
            Assert.Equal("OUT1", lBack.OutMn.Single().Ref_No);
        }

        [Fact]
        public void TotalIncomeAndAdvanceTaxCalculation()
        {
            long lId = NewClient("S10FNL");
            // The final value is keyed by client, module name string and key. Here it is the SAL
            // module, key TOT and amount 1234.
            Anx_Fnl_Vals lVal = new Anx_Fnl_Vals { Cust_Id = lId, Module = eModules.SAL.ToString(), Kiy = "TOT", Amt = 1234 };
            // FnlValsSave takes no separate client id; the FnlValsInfo carries the module, the
            // client and the rows.
            Twice(() => S.FnlValsSave(K, new FnlValsInfo(eModules.SAL, lId, new[] { lVal })));
            Assert.Equal(1234, S.FnlValsRetrieve(K, lId).Single().Amt);
            // The overload without a client id can return other clients' rows, so the test only
            // checks that this client's row is among them.
            Assert.Contains(S.FnlValsRetrieve(K), v => v.Cust_Id == lId);
            AdvTxCalInfo lAtc = new AdvTxCalInfo();
            lAtc.AtcMn = new[] { Row<Anx_AdvTax_Cal>(Parameter.PrmAdvTxCalSal, r => r.C_Q1Amt = 250) };
            lAtc.SetDefaults(lId);
            Twice(() => S.AdvTxCalSave(K, lId, lAtc));
            AdvTxCalInfo lBack = S.AdvTxCalRetrieve(K, lId);
            Assert.Equal(250, lBack.AtcMn.Single().C_Q1Amt);
            // The advance-tax read also carries the final values saved earlier in this test, which
            // is why the 1234 row is expected here. The FnlValsSave above therefore has to come
            // first.
            Assert.Equal(1234, lBack.FnlVals.Single().Amt);
        }

        [Fact]
        public void DocumentsAndReturnAccounts()
        {
            long lId = NewClient("S10DOC");
            DocsInfo lDocs = new DocsInfo();
            lDocs.DocNos.Audit_44AB = 1;
            lDocs.AnxNoteDoc.Anx_Note = new Text("docs");
            lDocs.AnxNoteXmpt.Anx_Note = new Text("exempt");
            lDocs.AnxNoteSi.Anx_Note = new Text("schedules");
            lDocs.SetCustId_Module(lId);
            Twice(() => S.DocsSave(K, lId, lDocs));
            DocsInfo lBack = S.DocsRetrieve(K, lId);
            Assert.Equal(1, lBack.DocNos.Audit_44AB);
            // The three notes are compared as an ordered array, so a mix-up among the document,
            // exempt and schedule notes fails the test.
            Assert.Equal(new[] { "docs", "exempt", "schedules" },
                new[] { lBack.AnxNoteDoc.Anx_Note_Str, lBack.AnxNoteXmpt.Anx_Note_Str, lBack.AnxNoteSi.Anx_Note_Str });
            // The integer given to ItFaInfo must match the one passed to ItFaRetrieve: retrieving
            // with 1 returns the rows, and retrieving with 2 gives an empty FaBs.
            ItFaInfo lFa = new ItFaInfo(1);
            lFa.FaBs = new[] { Row<Anx_ItFa>(Parameter.pfcBS_Cptl, r => r.Fa_Amt = 10000) };
            // Trading rows carry no fix code and are built directly.
            lFa.FaQdTrdg = new[] { new Anx_ItFaQd { Itm_Name = "Rice", Sales = 80 } };
            lFa.SetDefaults(lId);
            Twice(() => S.ItFaSave(K, lId, lFa));
            ItFaInfo lFaBack = S.ItFaRetrieve(K, lId, 1);
            Assert.Equal(10000, lFaBack.FaBs.Single().Fa_Amt);
            Assert.Equal("Rice", lFaBack.FaQdTrdg.Single().Itm_Name);
            Assert.Empty(S.ItFaRetrieve(K, lId, 2).FaBs);
        }

        [Fact]
        public void TaxesPaidChallansAndTds()
        {
            long lId = NewClient("S10TAX");
            AstPdInfo lAst = new AstPdInfo();
            lAst.TxTds = new[] { new Anx_Tax_Pd_Ast { Rs_Tax = 11 } };
            lAst.TxAdv = new[] { new Anx_Tax_Pd_Ast { Rs_Tax = 22 } };
            lAst.SetCustId_Ctr(lId);
            Twice(() => S.AstPdSave(K, lId, lAst));
            // The same 2 goes to the ChllnInfo constructor, to SetCustId_Ctr and to ChllnRetrieve.
            // The read finds the rows only under that matching number.
            ChllnInfo lChlln = new ChllnInfo(2);
            lChlln.TxChln = new[] { Row<Anx_Tax_Pd_Ast>(Parameter.pfcChllnTdsCurr, r => r.Rs_Tax = 2) };
            lChlln.SetCustId_Ctr(lId, 2);
            Twice(() => S.ChllnSave(K, lId, lChlln));
            TdsSalInfo lSal = new TdsSalInfo();
            lSal.TxTdsS = new[] { new Anx_Tax_Pd_Ast { Rs_Tax = 66 } };
            lSal.SetCustId_Ctr(lId);
            Twice(() => S.TdsSal_Save(K, lId, lSal));
            DstrbtProfInfo lDp = new DstrbtProfInfo();
            lDp.TxDP = new[] { new Anx_Tax_Pd_Ast { Rs_Tax = 55 } };
            lDp.SetCustId_Ctr(lId);
            Twice(() => S.CoDstrbtdProfSave(K, lId, lDp));
            AstPdInfo lBack = S.AstPdRetrieve(K, lId);
            Assert.Equal(11, lBack.TxTds.Single().Rs_Tax);
            Assert.Equal(22, lBack.TxAdv.Single().Rs_Tax);
            Assert.Equal(2, S.ChllnRetrieve(K, lId, 2).TxChln.Single().Rs_Tax);
            // TdsSal_Retrieve and CoDstrbtdProfRetrieve are called with 6 and 5, although their
            // saves take no such number. The test expects the rows back under exactly these
            // values.
            Assert.Equal(66, S.TdsSal_Retrieve(K, lId, 6).TxTdsS.Single().Rs_Tax);
            Assert.Equal(55, S.CoDstrbtdProfRetrieve(K, lId, 5).TxDP.Single().Rs_Tax);
            // ChllnAllRetrieve is not limited to this client, so the rows are filtered by id.
            // Single shows that two saves left one challan. DoesNotContain shows that no row was
            // created for this client under the other fix code.
            Assert.Single(S.ChllnAllRetrieve(K), c => c.Cust_Id == lId && c.P_Fix_Cd == Parameter.pfcChllnTdsCurr);
            Assert.DoesNotContain(S.ChllnAllRetrieve(K), c => c.Cust_Id == lId && c.P_Fix_Cd == "081_Others");
        }

        [Fact]
        public void TdsDeductorAndPartyMasters()
        {
            long lId = NewClient("S10TDS");
            Tds_MstDdctrInfo lDdctr = new Tds_MstDdctrInfo();
            lDdctr.MstDedctr.RspnsblDdctr_Nm = "Deductor";
            lDdctr.SetCustId(lId);
            Twice(() => S.TdsMstDdctrSave(K, lId, lDdctr));
            Assert.Equal("Deductor", S.TdsMstDdctrRetrieve(K, lId).MstDedctr.RspnsblDdctr_Nm);
            Tds_MstParty lParty = new Tds_MstParty { Cust_Id = lId, Party_Cd = "P1", Party_Name = "Party", P_Status = PartyStatus.CoSoc_LA };
            // The party is saved once, because a second save of the same party code is expected to
            // fail.
            S.PartySave(K, lParty);
            // Maps the stored status back to its description: IndexOf finds it in
            // PartyStatus.iValue, and the same index is read from sDesc. A status missing from
            // iValue gives -1, and the array access then throws.
            Assert.Equal("Cop.Socty/LA", PartyStatus.sDesc[Array.IndexOf(PartyStatus.iValue, S.TdsMstPartyRetrieve(K, lId, "P1").P_Status)]);
            // Only some exception is required here, not a particular type.
            Assert.ThrowsAny<Exception>(() => S.PartySave(K, lParty));
            lParty.Party_Name = "Renamed";
            S.PartyUpdate(K, lParty);
            Assert.Equal("Renamed", S.TdsMstPartyRetrieve(K, lId, "P1").Party_Name);
            S.PartyDelete(K, lParty);
            // After the delete, the list overload returns an empty result and the single-party
            // overload returns null.
            Assert.Empty(S.TdsMstPartyRetrieve(K, lId));
            Assert.Null(S.TdsMstPartyRetrieve(K, lId, "P1"));
        }

        [Fact]
        public void FringeBenefitTaxAndReturnFiling()
        {
            long lId = NewClient("S10FBT");
            // The integer given to FbtInfo pairs with the one passed to FbtRetrieve; 1 returns the
            // saved rows and 2 returns none.
            FbtInfo lFbt = new FbtInfo(1);
            lFbt.FbtMn = new[] { Row<Fbt_Anex>(Parameter.pfcF_FreeTckt, r => r.F_GrossQ1 = 700) };
            lFbt.FbtReturnDtls.FRet_Rcpt_No = "R1";
            lFbt.SetDefaults(lId);
            Twice(() => S.FbtSave(K, lId, lFbt));
            ChllnInfo lChlln = new ChllnInfo(3);
            lChlln.TxChln = new[] { Row<Anx_Tax_Pd_Ast>(Parameter.pfcChllnFbtCurr, r => r.Rs_Tax = 8) };
            lChlln.SetCustId_Ctr(lId, 3);
            // The challan is saved once, through ChllnSave with number 3. The FBT read below is
            // still expected to show it as FbtChln_AdvCur.
            S.ChllnSave(K, lId, lChlln);
            FbtInfo lBack = S.FbtRetrieve(K, lId, 1);
            Assert.Equal(700, lBack.FbtMn.Single().F_GrossQ1);
            Assert.Equal("R1", lBack.FbtReturnDtls.FRet_Rcpt_No);
            Assert.Equal(8, lBack.FbtChln_AdvCur.Single().Rs_Tax);
            Assert.Equal(8, S.ChllnRetrieve(K, lId, 3).TxChln.Single().Rs_Tax);
            Assert.Empty(S.FbtRetrieve(K, lId, 2).FbtMn);
            // FbtRetrieveRetFylg is not limited to one client, so exactly one row is required for
            // this client id.
            Assert.Single(S.FbtRetrieveRetFylg(K, 1), r => r.Cust_Id == lId);
        }

        [Fact]
        public void ServiceTaxMasterChallansAndReturn()
        {
            long lId = NewClient("S10STX");
            STaxMstInfo lMst = new STaxMstInfo();
            lMst.STxMstMn = new[] { new SrvcTax_Mst { Assee_Name = "Premise", RegNo_Premise = "REG1" } };
            lMst.SetCustId(lId);
            // The master is saved, read back, renamed and saved again. Single then fails if the
            // second save added a premise instead of updating the first one.
            S.STaxMstSave(K, lId, lMst);
            lMst = S.STaxMstRetrieve(K, lId);
            lMst.STxMstMn[0].Assee_Name = "Renamed";
            S.STaxMstSave(K, lId, lMst);
            SrvcTax_Mst lPremise = S.STaxMstRetrieve(K, lId).STxMstMn.Single();
            Assert.Equal("Renamed", lPremise.Assee_Name);
            STaxChllnInfo lChlln = new STaxChllnInfo();
            lChlln.STxChln = new[] { new SrvcTax_Chlln { Acc_Srl = "A1" } };
            lChlln.SetCustId_Ctr(lId);
            Twice(() => S.STaxChllnSave(K, lId, lChlln));
            Assert.Equal("A1", S.STaxChllnRetrieve(K, lId).STxChln.Single().Acc_Srl);
            // The return is read before it has ever been saved. Premises[0] exists only because
            // the master above holds a premise, and the premises come back as SrvcTax_Mst rows, so
            // the master must be saved first.
            SrvcTaxRetInfo lRet = S.SrvcTaxRetRetrieve(K, lId);
            lRet.Premises[0].BlankCategory = new SrvcTax_Ret_Mn { Place = "City" };
            lRet.Premises[0].Othr_4A1 = new[] { new SrvcTax_Ret_Othr { Ctr = 1, R_Amt1 = 9 } };
            // SetNumbering stamps the return after its rows are filled, just as the other Infos
            // are stamped before saving.
            lRet.SetNumbering(lId);
            Twice(() => S.SrvcTaxRetSave(K, lId, lRet));
            SrvcTax_Mst lBack = S.SrvcTaxRetRetrieve(K, lId).Premises.Single();
            Assert.Equal("City", lBack.BlankCategory.Place);
            Assert.Equal(9, lBack.Othr_4A1.Single().R_Amt1);
        }
    }
}
