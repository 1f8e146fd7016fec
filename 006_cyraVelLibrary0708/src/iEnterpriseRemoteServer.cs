/*
 * Declares the server contract reached through iServerConnectivity.RemoteServer, extending
 * iBasicEnterpriseRemoteServer. Login returns a LoginInfo, and most later members take a long
 * pSessionKey first, then pCustId for per-client modules, then the data or a year, mode or challan
 * selector. Some members depart from that shape. RegisterEnterpriseClient, UpdatePassword,
 * ResetAdminPwd, GetUserSessions and Migrate take no session key. LibrrySave/Retrieve,
 * FnlValsSave, UserParamSave/Retrieve, ChllnAllRetrieve, FbtRetrieveRetFylg and the party writes
 * take the key but no customer id.
 */
using abstraction.tattva.sql;

using cyraVel.Common0708;
using cyraVel.Library;

using System.Data;

namespace cyraVel.Library0708
{
    public interface iEnterpriseRemoteServer : iBasicEnterpriseRemoteServer
    {
        /// <summary>
        /// Registers the client with the server
        /// </summary>
        /// <param name="pVersion">The version of the client</param>

        void RegisterEnterpriseClient(string pVersion);

        /// <param name="pUsr">Usename</param>
        /// <param name="pPwd">Password</param>
        LoginInfo Login(string pUsr, string pPwd);
        /// <summary>
        /// Takes only the session key, whereas iClientDataManager.Logout takes nothing.
        /// </summary>
        void Logout(long pSessionKey);
        /// <summary>
        /// Needs no session key; the user name and old password are passed instead.
        /// </summary>
        bool UpdatePassword(string pUsername, string pOldPwd, string pNewPwd);

        /// <summary>
        /// The caller's own session key is the only input, so whichever sessions are ended are
        /// chosen from that key alone.
        /// </summary>
        void KillMySessions(long pSessionKey);
        /// <summary>
        /// ResetAdminPwd and GetUserSessions take no session key at all.
        /// </summary>
        void ResetAdminPwd();
        LoginInfo[] GetUserSessions();
        #region "Group"

        GroupInfo GroupsRetrieve(long pSessionKey);
        /// <summary>
        /// Returns the Library-qualified GroupInfo, which need not be the same type as the one
        /// returned by the overload above.
        /// </summary>
        Library.GroupInfo GroupsRetrieve(long pSessionKey, bool pPrevRetrieve);
        void GroupSave(long pSessionKey, GroupInfo pInfo);
        void GroupDelete(long pSessionKey, GroupInfo pInfo);
        #endregion

        #region "Staff"

        StaffInfo StaffRetrieve(long pSessionKey);
        void StaffSave(long pSessionKey, StaffInfo pInfo);
        void StaffDelete(long pSessionKey, StaffInfo pInfo); 
        #endregion

        #region "Client"

        /// <summary>
        /// Returns a long, while ClientUpdate returns nothing; the iClientDataManager versions have
        /// the same return types.
        /// </summary>
        long ClientSave(long pSessionKey, Mst_Cly_Off pClyOff);
        void ClientUpdate(long pSessionKey, Mst_Cly_Off pClyOff);
        void ClientDelete(long p, Mst_Cly_Off pClyOff);
        Mst_Cly_Off[] ClientsRetrieve(long pSessionKey);
        Library.Mst_Cly_Off[] ClientsRetrieve(long pSessionKey, bool pRetrievePrevoius);
        Mst_Cly_Off ClientRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Client - General Information"

        /// <summary>
        /// From here on, per-client modules take pSessionKey, then pCustId, then the Info object,
        /// and each Retrieve takes the same two keys.
        /// </summary>
        void GenInfoSave(long pSessionKey, long pCustId, GiClyInfo pInfo);
        GiClyInfo GenInfoRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Client Categories"

        Mst_Cly_Category[] ClyCategoryRetrieveByGroup(long pSessionKey, long pGroupId);
        void ClyCategorySave(long pSessionKey, Mst_Cly_Category[] pCategs, long pGroupId);

        #endregion

        #region "Annexure Notes Master"

        Mst_Anx_Notes[] MstAnxNotesRetrieve(long pSessionKey);
        void MstAnxNotesSave(long pSessionKey, Mst_Anx_Notes[] pDeletes, Mst_Anx_Notes[] pInsUpds);

        #endregion

        #region "Master Particulars"

        Mst_Partic[] MstParticRetrieve(long pSessionKey);
        void MstParticSave(long pSessionKey, Mst_Partic[] pDeletes, Mst_Partic[] pInsUpds);

        #endregion

        #region "Salary"

        SalaryInfo SalaryRetrieve(long pSessionKey, long pCustId);
        void SalarySave(long pSessionKey, long pCustId, SalaryInfo pInfo);

        #endregion

        #region "HP"

        HpInfo SopRetrieve(long pSessionKey, long pCustId);
        void SopSave(long pSessionKey, long pCustId, HpInfo pInfo);
        HpInfo OhpRetrieve(long pSessionKey, long pCustId);
        void OhpSave(long pSessionKey, long pCustId, HpInfo pInfo);

        #endregion

        #region "Business & Profession"

        BpInfo BpRetrieve(long pSessionKey, long pCustId);

        void BpSave(long pSessionKey, long pCustId, BpInfo pInfo);
        void SpfSave(long pSessionKey, long pCustId, SpfInfo pInfo);
        SpfInfo SpfRetrieve(long pSessionKey, long pCustId);
        void UrfSave(long pSessionKey, long pCustId, UrfInfo pInfo);
        UrfInfo UrfRetrieve(long pSessionKey, long pCustId);
        PiInfo PiRetrieve(long pSessionKey, long pCustId);
        void PiSave(long pSessionKey, long pCustId, PiInfo pInfo);

        #endregion

        #region "Partnership - Remuneration"

        void PtnrBSave(long pSessionKey, long pCustId, PtnrBInfo pInfo);
        /// <summary>
        /// Takes a partner's customer id instead of pCustId and returns the same PtnrBInfo type as
        /// PtnrBRetrieve.
        /// </summary>
        PtnrBInfo PbPartnerData(long pSessionKey, long pPartnerCustId);
        PtnrBInfo PtnrBRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Special Incomes"

        void SiSave(long pSessionKey, long pCust_Id, SpecInfo pInfo);
        /// <summary>
        /// Only retrieval takes pYear_CN; SiSave receives the key, the customer id and the
        /// SpecInfo. CgSave, FbtSave and ItFaSave follow the same pattern.
        /// </summary>
        SpecInfo SiRetrieve(long pSessionKey, long pCustId, int pYear_CN);

        #endregion

        #region "Capital Gains"

        void CgSave(long pSessionKey, long pCust_Id, CgInfo pInfo);
        CgInfo CgRetrieve(long pSessionKey, long pCustId, int pYear_CN);

        #endregion

        #region "Deemed Capital Gains"

        void CgDiSave(long pSessionKey, long pCustId, CgDiInfo pInfo);
        CgDiInfo CgDiRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "IFOS"

        void IfosSave(long pSessionKey, long pCustId, IfosInfo pInfo);
        IfosInfo IfosRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "DUC 6A"

        void D6aSave(long pSessionKey, long pCustId, D6aInfo pInfo);
        D6aInfo D6aRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Agricultural Income"

        void AgrAopSave(long pSessionKey, long pCustId, AgrAopInfo pInfo);
        AgrAopInfo AgrAopRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Unabsorbed Loss"

        UalInfo UnaLossRetrieve(long pSessionKey, long pCustId);
        void UnaLossSave(long pSessionKey, long pCustId, UalInfo lInfo);

        #endregion

        #region "Exemption & Deductions u/s 10"

        void XmptIncmSave(long pSessionKey, long pCustId, XmptIncmInfo pInfo);
        XmptIncmInfo XmptIncmRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Exemption u/s 11"

        void Xmpt11Save(long pSessionKey, long pCustId, Xmpt11Info pInfo);
        Xmpt11Info Xmpt11Retrieve(long pSessionKey, long pCustId);

	#endregion
        #region "Aggregate of Payments/Assets u/s 115-QA"

        void AstPdSave(long pSessionKey, long pCustId, AstPdInfo pInfo);
        AstPdInfo AstPdRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Challan"

        void ChllnSave(long pSessionKey, long pCustId, ChllnInfo pInfo);
        ChllnInfo ChllnRetrieve(long pSessionKey, long pCustId, int pChllnMode);
        /// <summary>
        /// Takes no customer id, unlike ChllnRetrieve, and has no mode argument.
        /// </summary>
        Anx_Tax_Pd_Ast[] ChllnAllRetrieve(long pSessionKey);

        #endregion

        #region "Documents Submitted"

        void DocsSave(long pSessionKey, long pCustId, DocsInfo pInfo);
        DocsInfo DocsRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Appointment Letter"

        /// <summary>
        /// Keyed by pStaffId rather than by a customer id.
        /// </summary>
        void AppntmtSave(long pSessionKey, long pStaffId, AppntmtInfo pInfo);
        AppntmtInfo AppntmtRetrieve(long pSessionKey, long pStaffId);

        #endregion

        #region "Librry - Assessee Details"

        /// <summary>
        /// Takes the session key but no customer id, unlike the surrounding per-client modules.
        /// </summary>
        void LibrrySave(long pSessionKey, LibrryInfo pInfo);
        LibrryInfo LibrryRetrieve(long pSessionKey);

        #endregion

        #region "Income Attributable/Clubbed"

        void InOutSave(long pSessionKey, long pCustId, InOutInfo pInfo);
        InOutInfo InOutRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Advance Tax Calculation"

        void AdvTxCalSave(long pSessionKey, long pCustId, AdvTxCalInfo pInfo);
        AdvTxCalInfo AdvTxCalRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Total Income"

        /// <summary>
        /// The save takes no customer id; the retrieve overloads differ only in whether pCustId is
        /// passed.
        /// </summary>
        void FnlValsSave(long pSessionKey, FnlValsInfo pInfo);
        Anx_Fnl_Vals[] FnlValsRetrieve(long pSessionKey, long pCustId);
        Anx_Fnl_Vals[] FnlValsRetrieve(long pSessionKey);

        #endregion

        #region "Minor"

        void MinorSave(long pSessionKey, long pCustId, MinorInfo pInfo);
        MinorInfo MinorRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "User Parameter"

        /// <summary>
        /// Takes no customer id; only the session key accompanies the parameter data.
        /// </summary>
        void UserParamSave(long pSessionKey, UserParamInfo pInfo);
        UserParamInfo UserParamRetrieve(long pSessionKey);

        #endregion

        #region "Session"

        /// <summary>
        /// No SessionSave is declared in iClientDataManager.
        /// </summary>
        void SessionSave(long pSessionKey, Session ss);

        #endregion

        #region "FBT"

        void FbtSave(long pSessionKey, long pCustId, FbtInfo pInfo);
        FbtInfo FbtRetrieve(long pSessionKey, long pCustId, int pYear_CN);
        /// <summary>
        /// Selects by year with no customer id, unlike FbtRetrieve.
        /// </summary>
        Fbt_Return_Filed[] FbtRetrieveRetFylg(long pSessionKey, int pYear_CN);

        #endregion

        #region "Distributed Profit - To be Distributed Profit"

        void CoDstrbtdProfSave(long pSessionKey, long pCustId, DstrbtProfInfo pInfo);
        DstrbtProfInfo CoDstrbtdProfRetrieve(long pSessionKey, long pCustId, int pMode);

        #endregion

        #region "TDS S.22"

        void TdsSal_Save(long pSessionKey, long pCustId, TdsSalInfo pInfo);
        TdsSalInfo TdsSal_Retrieve(long pSessionKey, long pCustId, int pMode);

        #endregion

        #region "ITFA"

        void ItFaSave(long pSessionKey, long pCustId, ItFaInfo pInfo);
        ItFaInfo ItFaRetrieve(long pSessionKey, long pCustId, int pYear_CN);

        #endregion

        #region "Service Tax Master"

        void STaxMstSave(long pSessionKey, long pCustId, STaxMstInfo pInfo);
        STaxMstInfo STaxMstRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Service Tax Challan"

        void STaxChllnSave(long pSessionKey, long pCustId, STaxChllnInfo pInfo);
        STaxChllnInfo STaxChllnRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Service Tax Return"

        void SrvcTaxRetSave(long pSessionKey, long pCustId, SrvcTaxRetInfo pInfo);
        SrvcTaxRetInfo SrvcTaxRetRetrieve(long pSessionKey, long pCustId);

        #endregion
        
        #region "TDS Master Deductor"

        void TdsMstDdctrSave(long pSessionKey, long pCustId, Tds_MstDdctrInfo pInfo);
        Tds_MstDdctrInfo TdsMstDdctrRetrieve(long pSessionKey, long pCustId);

        #endregion

        #region "Party"

        Tds_MstParty[] TdsMstPartyRetrieve(long pSessionKey, long pCustId);
        Tds_MstParty TdsMstPartyRetrieve(long pSessionKey, long pCustId, string pPtyCd);
        /// <summary>
        /// The writes take no pCustId, unlike the retrieves above, so the customer is not passed as
        /// a separate argument.
        /// </summary>
        void PartySave(long pSessionKey, Tds_MstParty pPty);
        void PartyUpdate(long pSessionKey, Tds_MstParty pPty);
        void PartyDelete(long pSessionKey, Tds_MstParty pPty);

        #endregion

        #region "Lock"

        /// <summary>
        /// Returns nothing and always needs a customer id; iClientDataManager.LockModule returns a
        /// bool and has an overload without one.
        /// </summary>
        void LockModule(long pSessionKey, long pCustId, eModules[] pModules);
        
        #endregion

        #region "Unlock"

        /// <summary>
        /// The session key is the only input, so individual modules cannot be released.
        /// </summary>
        void UnlockModules(long pSessionKey);
        
        #endregion

        /// <summary>
        /// Executes query (for SELECT) and returns result
        /// </summary>
        DataTable ExecuteSelect(long pSessionKey, string pQuery);

        /// <summary>
        /// Change File No. for a given client
        /// </summary>
        /// <param name="pSessionKey">Session Key of the existing session authenticating this call</param>
        /// <param name="pCustId">Customer ID of the client for which file no is to be changed</param>
        /// <param name="pNewCustCd">New File No. for the client</param>
        /// <returns>'true' if successful; else 'false'</returns>
        bool ChangeFileNo(long pSessionKey, long pCustId, string pNewCustCd);

        /// <summary>
        /// Takes the whole Mst_Cly_Off rather than a customer id.
        /// </summary>
        void LockFileNo(long pSessionKey, Mst_Cly_Off pClient);

        /// <summary>
        /// pOrders uses the same iColumn type as the selected columns; the result comes back as a
        /// DataTable.
        /// </summary>
        DataTable MisRep(long pSessionKey, iColumn[] iColumns, iWhereCondition[] iWhereConditions, iColumn[] pOrders);

        SessionInfo SessionRetrieve(long pSessionKey);

        /// <summary>
        /// The key is named pSsnKey here but sits in the same first position as pSessionKey
        /// elsewhere.
        /// </summary>
        void SessionDelete(long pSsnKey, SsnDelOptions pOptions);
        /// <summary>
        /// Takes no session key, unlike almost every other data member.
        /// </summary>
        void Migrate(Library.Mst_Cly_Off mst_Cly_Off, bool pReplaceIfXist);
    }
}
