/*
 * Declares the client-side data contract: exception handling, raw queries, login and sessions,
 * group, staff and client masters, one Retrieve/Save pair per return module, party records, server
 * file transfer, permission checks, module locking, backup, restore and migration. Almost every
 * member matches an iEnterpriseRemoteServer member with the session key removed and, for
 * per-client modules, the customer id removed too. An implementation that forwards to the server
 * therefore has to provide both values itself. CurrentClient is the only client selection this
 * interface exposes. Members that select by year, mode or challan keep that single int argument.
 */
using System;
using System.Data;

using abstraction.tattva.sql;

using cyraVel.Common0708;
using cyraVel.Library;
using System.IO;

namespace cyraVel.Library0708
{
    public interface iClientDataManager
    {
        #region "Exception Handling"
        /// <summary>
        /// Takes the raw exception and returns an ExceptionInfo, the type
        /// iClientGuiManager.DisplayException accepts, so the two can be chained.
        /// </summary>
        ExceptionInfo HandleException(Exception lExc);
        #endregion

        #region "Data Retrieval"

        /// <summary>
        /// The static return type is the untyped System.Array, so callers must cast elements to the
        /// type they passed in pType.
        /// </summary>
        System.Array RetrieveAllData(Type pType);
        /// <summary>
        /// Returns a DataTable for a query string; ExecuteSelect on the server has the same shape
        /// plus a session key and is documented for SELECT statements.
        /// </summary>
        DataTable Query(string pQuery);

        #endregion

        #region "Login"
        /// <summary>
        /// Returns nothing, unlike the server Login, which returns a LoginInfo; the only login
        /// outcome this interface exposes is through IsLoggedIn and LoginInfo.
        /// </summary>
        void Login(string pUsr, string pPwd);
        /// <summary>
        /// The server Logout needs a session key, which this parameterless call does not receive.
        /// </summary>
        void Logout();
        bool IsLoggedIn { get; }
        LoginInfo LoginInfo { get; }
        /// <summary>
        /// The user name is passed explicitly rather than taken from LoginInfo, and a bool reports
        /// the outcome.
        /// </summary>
        bool UpdatePassword(string pUsername, string pOldPwd, string pNewPwd);
        void ResetAdminPwd();
        #endregion

        #region "Session"

        /// <summary>
        /// Session retrieval and deletion sit here; KillMySessions and Restore are in a second
        /// Session region further down.
        /// </summary>
        SessionInfo SessionRetrieve();
        void SessionDelete(SsnDelOptions lOptions);
        #endregion

        #region "Group"

        GroupInfo GroupsRetrieve();
        /// <summary>
        /// Qualified with Library., so it returns the cyraVel.Library type, which need not be the
        /// same type as the unqualified GroupInfo returned by the overload above.
        /// </summary>
        Library.GroupInfo GroupsRetrieve(bool pPrevRetrieve);
        void GroupSave(GroupInfo pInfo);
        void GroupDelete(GroupInfo pInfo);
        #endregion

        #region "Staff"

        StaffInfo StaffRetrieve();
        void StaffSave(StaffInfo pInfo);
        void StaffDelete(StaffInfo pInfo);
        #endregion

        #region "Client"

        /// <summary>
        /// Settable, and also declared with the same type on iClientInterface; NewClient is
        /// declared beside it, and what raises that event is left to the implementation.
        /// </summary>
        Mst_Cly_Off CurrentClient { get; set; }
        event DataMgrHandler NewClient;
        Mst_Cly_Off[] ClientsRetrieve();
        /// <summary>
        /// Like the GroupsRetrieve overload, the flag variant returns the Library-qualified
        /// Mst_Cly_Off array type.
        /// </summary>
        Library.Mst_Cly_Off[] ClientsRetrieve(bool pRetrievePrevious);
        Mst_Cly_Off ClientRetrieve(long pCustId);
        /// <summary>
        /// Returns a long, the same type as iCustId.Cust_Id and ClientRetrieve's pCustId, while
        /// ClientUpdate returns nothing.
        /// </summary>
        long ClientSave(Mst_Cly_Off pClyOff);
        void ClientUpdate(Mst_Cly_Off pClyOff);
        void ClientDelete(Mst_Cly_Off pClyOff);
        /// <summary>
        /// Matches the documented server ChangeFileNo without the session key; pNewCustCd is a
        /// string, like iCustDetails.Cust_Cd.
        /// </summary>
        bool ChangeFileNo(long pCustId, string pNewCustCd);
        void LockFileNo(Mst_Cly_Off pClient);
        bool CheckReturnFinalised();

        #endregion

        #region "Client - General Information"

        void GenInfoSave(GiClyInfo lInfo);
        GiClyInfo GenInfoRetrieve();

        #endregion

        #region "Client Categories"

        Mst_Cly_Category[] ClyCategoryRetrieveByGroup(long pGroupId);
        /// <summary>
        /// One pGroupId scopes the whole array, mirroring ClyCategoryRetrieveByGroup.
        /// </summary>
        void ClyCategorySave(Mst_Cly_Category[] pCategs, long pGroupId);

        #endregion

        #region "Annexure Notes Master"

        Mst_Anx_Notes[] MstAnxNotesRetrieve();
        /// <summary>
        /// Deletions and inserts/updates arrive as two separate arrays in a single call;
        /// MstParticSave uses the same split.
        /// </summary>
        void MstAnxNotesSave(Mst_Anx_Notes[] pDeletes, Mst_Anx_Notes[] pInsUpd);

        #endregion

        #region "Master Particulars"

        void MstParticSave(Mst_Partic[] pDeletes, Mst_Partic[] pInsUpd);
        Mst_Partic[] MstParticRetrieve();
        /// <summary>
        /// Returns a bool, and NewParticItemsList is read-only here, so no setter exists for that
        /// list on this interface.
        /// </summary>
        bool AddNewParticItem(string pItem, int pCategory, string[] pList);
        MstParticList NewParticItemsList { get; }

        #endregion

        #region "Salary"

        SalaryInfo SalaryRetrieve();
        void SalarySave(SalaryInfo lInfo);

        #endregion

        #region "HP"

        /// <summary>
        /// SopRetrieve/SopSave and OhpRetrieve/OhpSave share HpInfo; iHPModule gives SOP the value
        /// 1 and OHP the value 2.
        /// </summary>
        HpInfo SopRetrieve();
        void SopSave(HpInfo lInfo);
        HpInfo OhpRetrieve();
        void OhpSave(HpInfo lInfo);

        #endregion

        #region "Business & Profession"

        BpInfo BpRetrieve();
        void BpSave(BpInfo lInfo);
        SpfInfo SpfRetrieve();
        void SpfSave(SpfInfo lInfo);
        UrfInfo UrfRetrieve();
        void UrfSave(UrfInfo lInfo);
        PiInfo PiRetrieve();
        void PiSave(PiInfo lInfo);

        #endregion

        #region "Partnership - Remuneration"

        PtnrBInfo PtnrBRetrieve();
        PtnrBInfo PbPartnerData(long pPartnerCustId);
        void PtnrBSave(PtnrBInfo lInfo);

        #endregion

        #region "Special Incomes"

        void SiSave(SpecInfo pInfo);
        /// <summary>
        /// Only retrieval takes pYear_CN; SiSave receives just the SpecInfo. Cg, Fbt and ItFa
        /// follow the same pattern.
        /// </summary>
        SpecInfo SiRetrieve(int pYear_CN);

        #endregion

        #region "Capital Gains"

        void CgSave(CgInfo pInfo);
        CgInfo CgRetrieve(int pYear_CN);

        #endregion

        #region "Deemed Capital Gains"

        void CgDiSave(CgDiInfo lInfo);
        CgDiInfo CgDiRetrieve();

        #endregion

        #region "IFOS"

        void IfosSave(IfosInfo lInfo);
        IfosInfo IfosRetrieve();

        #endregion

        #region "DUC 6A"

        void D6aSave(D6aInfo lInfo);
        D6aInfo D6aRetrieve();

        #endregion

        #region "Agricultural Income"

        void AgrAopSave(AgrAopInfo lInfo);
        AgrAopInfo AgrAopRetrieve();

        #endregion

        #region "Exemption & Deductions u/s 10"

        void XmptIncmSave(XmptIncmInfo lInfo);
        XmptIncmInfo XmptIncmRetrieve();

        #endregion

        #region "Exemption u/s 11"

        void Xmpt11Save(Xmpt11Info pInfo);
        Xmpt11Info Xmpt11Retrieve();
	#endregion

        #region "Aggregate of Payments/Assets u/s 115-QA"

        void AstPdSave(AstPdInfo pInfo);
        AstPdInfo AstPdRetrieve();

        #endregion

        #region "Challan"

        void ChllnSave(ChllnInfo pInfo);
        /// <summary>
        /// ChllnRetrieve selects by pChllnMode, while ChllnAllRetrieve takes nothing; its server
        /// version takes a session key but no customer id.
        /// </summary>
        ChllnInfo ChllnRetrieve(int pChllnMode);
        Anx_Tax_Pd_Ast[] ChllnAllRetrieve();
        #endregion

        #region "Documents Submitted"

        void DocsSave(DocsInfo pInfo);
        DocsInfo DocsRetrieve();

        #endregion

        #region "Appointment Letter"

        /// <summary>
        /// The server counterparts are keyed by pStaffId, not by a customer id.
        /// </summary>
        void AppntmtSave(AppntmtInfo pInfo);
        AppntmtInfo AppntmtRetrieve();

        #endregion

        #region "Librry - Assessee Details"

        /// <summary>
        /// The server counterparts take a session key but no customer id.
        /// </summary>
        void LibrrySave(LibrryInfo pInfo);
        LibrryInfo LibrryRetrieve();

        #endregion

        #region "Income Attributable/Clubbed"

        void InOutSave(InOutInfo pInfo);
        InOutInfo InOutRetrieve();

        #endregion

        #region "Advance Tax Calculation"

        void AdvTxCalSave(AdvTxCalInfo pInfo);
        AdvTxCalInfo AdvTxCalRetrieve();

        #endregion

	#region "Losses brought forw./To be Carried Fwrd" 

        void UnaLossSave(UalInfo pInfo);
        UalInfo UnaLossRetrieve();
        #endregion

        #region "Total Income"

        void FnlValsSave(FnlValsInfo pInfo);
        /// <summary>
        /// Unlike most retrieves here, this overload names the customer explicitly through lCustId;
        /// the parameterless overload matches the server FnlValsRetrieve, which takes only a
        /// session key.
        /// </summary>
        Anx_Fnl_Vals[] FnlValsRetrieve(long lCustId);
        Anx_Fnl_Vals[] FnlValsRetrieve();

        #endregion

        #region "Minor"

        void MinorSave(MinorInfo lInfo);
        MinorInfo MinorRetrieve();

        #endregion

        #region "User Parameters"

        /// <summary>
        /// The server counterparts take no customer id, only the session key.
        /// </summary>
        void UserParamSave(UserParamInfo pInfo);
        UserParamInfo UserParamRetrieve();

        #endregion

        #region "FBT"

        void FbtSave(FbtInfo pInfo);
        FbtInfo FbtRetrieve(int pYear_CN);
        Fbt_Return_Filed[] FbtRetrieveRetFylg(int pYear_CN);

        #endregion

        #region "Distributed Profit - To be Distributed Profit"

        void CoDstrbtdProfSave(DstrbtProfInfo pInfo);
        DstrbtProfInfo CoDstrbtdProfRetrieve(int pMode);

        #endregion

        #region "TDS S.22"

        void TdsSal_Save(TdsSalInfo pInfo);
        TdsSalInfo TdsSal_Retrieve(int pMode);

        #endregion

        #region "ITFA"

        void ItFaSave(ItFaInfo pInfo);
        ItFaInfo ItFaRetrieve(int pYear_CN);

        #endregion

        #region "Service Tax Master"

        void STaxMstSave(STaxMstInfo pInfo);
        STaxMstInfo STaxMstRetrieve();

        #endregion

        #region "Service Tax Challan"

        void STaxChllnSave(STaxChllnInfo pInfo);
        STaxChllnInfo STaxChllnRetrieve();

        #endregion

        #region "Service Tax Return"

        void SrvcTaxRetSave(SrvcTaxRetInfo pInfo);
        SrvcTaxRetInfo SrvcTaxRetRetrieve(); 

        #endregion

        #region "TDS Master Deductor"

        void TdsMstDdctrSave(Tds_MstDdctrInfo pInfo);
        Tds_MstDdctrInfo TdsMstDdctrRetrieve();

        #endregion

        #region "Party"

        Tds_MstParty[] TdsMstPartyRetrieve();
        /// <summary>
        /// Picks a single party using both a customer id and a party code; the overload above
        /// returns an array and takes no arguments.
        /// </summary>
        Tds_MstParty TdsMstPartyRetrieve(long pCustId, string pPtyCd);
        /// <summary>
        /// The server PartySave, PartyUpdate and PartyDelete take only the session key and the
        /// party object.
        /// </summary>
        void PartySave(Tds_MstParty pClyPty);
        void PartyUpdate(Tds_MstParty pClyPty);
        void PartyDelete(Tds_MstParty pClyPty);

        #endregion

        #region "FtpConnectivity"

        void SaveFileWithServer(string pFilename, string pLocalFilePath, bool pOverwrite);
        void DeleteOpFileFromServer(string sFileNm);
        FileInfo GetFileFromServer(string filename);
        ServerFileInfo[] GetFilesSavedWithServer();
        #endregion

        #region "Permission"

        ePermission Permit(eAccessMngmnt acm);

        #endregion

        #region "Concurrency"
        /// <summary>
        /// Returns a bool, whereas the server LockModule returns nothing and always takes a
        /// customer id; the overload without pCustId leaves that id to the implementation.
        /// </summary>
        bool LockModule(eModules[] pModules);
        bool LockModule(eModules[] pModules, long pCustId);
        /// <summary>
        /// Takes no module list, so it cannot release individual modules; the server UnlockModules
        /// likewise takes only a session key.
        /// </summary>
        void UnlockModule();
        #endregion

        #region "Session"
        void KillMySessions();
        /// <summary>
        /// The restore data arrives as a raw byte array alongside the options.
        /// </summary>
        void Restore(RestoreOptions mRestoreOptions, byte[] lFileBytes);
        #endregion

        #region "Miscellaneous-Report"

        /// <summary>
        /// The returned DataTable and the iColumn type match the parameters of
        /// iClientReportManager.MisRep; ordering columns reuse the iColumn type.
        /// </summary>
        DataTable MisRep(iColumn[] iColumn, iWhereCondition[] iWhereCondition, iColumn[] pOrders);

        #endregion

        #region "File Backup"
        /// <summary>
        /// Returns LoginInfo records; the server GetUserSessions takes no session key.
        /// </summary>
        LoginInfo[] GetUserSessions();

        /// <summary>
        /// Produces a byte array for the single customer named by pCustId.
        /// </summary>
        byte[] FileBackup(long pCustId);
        void FileRestore(FileRestoreOptions pOptions);
        #endregion

        #region "Enterprise Migration"
        /// <summary>
        /// Same parameters as the server Migrate, which also takes no session key.
        /// </summary>
        void Migrate(Library.Mst_Cly_Off mst_Cly_Off, bool pReplaceIfXist);
        #endregion
    }
}
