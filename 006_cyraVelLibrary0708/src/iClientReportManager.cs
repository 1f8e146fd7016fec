/*
 * Declares report output for the client: one method per return module, many taking pDisplayReport,
 * plus registers, lists, single printed challans, and the total-income, mailing, labelling and
 * session reports. Every method returns void, so any output is produced inside the implementation
 * rather than handed back to the caller.
 */
using cyraVel.Common0708;
using cyraVel.Library;

using abstraction.tattva.sql;

using System.Data;
using System.IO;

namespace cyraVel.Library0708 {
    public interface iClientReportManager {
        #region "Final Values"
        void SaveFinalValues(ReportOptionsBasic pOptions);
        #endregion

        #region "CSS Files"
        void Salary(bool pDisplayReport);
        /// <summary>
        /// Takes an eModules value to choose the mode, while iClientDataManager splits the same
        /// area into separate Sop and Ohp calls.
        /// </summary>
        void Hp(bool pDisplayReport, eModules pHpMode);
        void Bp(bool pDisplayReport);
        void BpPi(bool pDisplayReport);
        void BpSpf(bool pDisplayReport);
        void BpUrf(bool pDisplayReport);
        void SpecIncm(bool pDisplayReport, int pYearCN);
        void Cg(bool pDisplayReport, int pYearCN);
        void CgDeemIncm(bool pDisplayReport);
        void Ifos(bool pDisplayReport);
        void Tds(bool pDisplayReport);
        void XmptIncm(bool pDisplayReport);
        void Xmpt_11(bool pDisplayReport);
        void Duc6a(bool pDisplayReport);
        void UaLoss(bool pDisplayReport);
        void AgrIncm(bool pDisplayReport);
        void StmntOfIncome();
        void AdvTaxCal(bool pDisplayReport);
        void FileIndex();
        void TeleDirList();
        void BDayList();
        void RetFylgReg();
        void RefundList();
        void CategoryList();
        /// <summary>
        /// Prints one record passed in, such as an element of the array returned by
        /// iClientDataManager.ChllnAllRetrieve.
        /// </summary>
        void Challan(Anx_Tax_Pd_Ast pPrintItem);
        void ChallnReg();
        void FormOthers(string pFileName);
        void FBTax(bool pDisplayReport, int pYear_CN);
        void FBT_RetFylgReg(int pYear_CN);
        void STxChallan(SrvcTax_Chlln pPrintItem);
        void STxRet();
        void RetForms(eModules pModules);
        void RetForms_Anx(eModules pModules);
        /// <summary>
        /// Its parameter types match the DataTable returned by iClientDataManager.MisRep and the
        /// iColumn array passed to it.
        /// </summary>
        void MisRep(DataTable lTable, iColumn[] pColumns);
        #endregion

        #region "Reports"
        void TotalIncome(FnlValsDesc[] fnlValsDesc, IncomeItemCondition[] incomeItemCondition, long pSelectedClient, long pSelectedGroup, bool pGroupCode, bool pCustCd);
        void Mailing(ClientColl pClients, string pSubject, string pBody, FileInfo[] pServerFiles);
        void Labeling(ClientColl pClients);
        void SessionRepo(SessionInfo pSsnInfo, SessionColl pSsnColl, SsnDelOptions pOptions);
        #endregion

    }
}
