/*
 * Numbers the program's modules as one enum sequence. ADM is set to 1, and each later member takes
 * one more than the member before it, in declaration order. ADM is the only member with an
 * explicit value.
 */
namespace cyraVel.Common0708
{
    public enum eModules 
    {
        /// <summary>
        /// Later members get their numbers from their position, e.g. REF is 2 and FNO is 3.
        /// Inserting, removing or reordering a member therefore renumbers every member after it.
        /// </summary>
        ADM = 1, REF, FNO, 

        MGrp, MCly, MGi, MP, MAnx,

        SAL, 
        
        HpS, HpO, 
        
        BP, BpSPF, BpURF, BpSI, BpPBD, BpPI, 
        
        CgCmn, CgLT, CgLTN, CgXI, CgXIN, CgST, CgSTN, CgDI, CgDIN, CgCur, CgNxt, 
        
        IFOS, ICX, XCT, D6A,
        
        TAX, ADV, ATC, ATCR, 
        
        CHL, 
        
        AgrI, 

        AOP, MNR, UAL, S71, 
        
        LDocA, LXmtI, TdsS, 
        
        CoDP, 

        ItFa, OTH, 

        REP,
        
        SofI, // SavingsInterchange
     
        ReMIS, //ReportIncomeStatement     
        ReISR, //ReportIncomeStatementRural    
        ReFI,  //ReportFormI     
        ReTDL, //ReportTDL     
        ReBL,  //ReportBalanceSheet     
        ReRFR, //ReportRevenueFundReceipts     
        ReRCL, //ReportRevenueFundcashledger     
        ReIRL, //ReportIndividualRevenueLedger     
        ReChR, //ReportChequeBook     
        PDR,   //ProvisionDoubtfulReport
        ReTSR,  //ReportTargetStatusReport     
        Re1, Re2, Re3, Re4, Re5, Re6, Re7, Re8, 

        ReAx, ReOF, 

        LOG, UP, IO, OP, 

        MLG, LBG,

        Appt, LIB, StfM, PckC, 

        BlByl, BlBR, BlPR, BlFRL, BlNBL, BlB4C, BlRct, BlRR, BlAdj, BlCoM, BlBPM, BlCM, 

        BlSTB, BlSTR, 
        
        FBT, FBTN, FbtCh, 

        ReFRF, 

        STxM,STxC,STxR,

        FaMG, FaMA, 

        FaMN, 

        FaCG, FaCA, 

        FaVR, FaCM, FaBR, FaTB, FaPL, FaBS, FaGL, FaAS, FaCCS, FaSFA, FaDPR, 

        eMDd, eMPty,

        CLK,

        CCC, MGR, ALL, 

        Mst_SupplierCustomer, Prd_Group, Mst_Stock_Item, Mst_Godown,

        /// <summary>
        /// LAST is declared after every other member, so its value is one greater than Mst_Godown
        /// and larger than any other member.
        /// </summary>
        LAST,
    }
}
