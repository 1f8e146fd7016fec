/*
 * Gathers the data needed to migrate customers and packs it into MigrationItInfo objects, one per
 * old customer id, and also loads billing data for migration. MigrationItRetrieve runs one select
 * per table. GetMigrateManySelector limits each select to the requested ids, Classify groups the
 * rows by Cust_Id, and each group is stored on the matching entry of a dictionary keyed by old
 * customer id. In the FA part, a customer with year-1 but no year-2 FA misc row gets new year-2
 * groups and accounts built by CopyFaTemplateMigr; the other customers have their stored year-2 FA
 * rows loaded. The public billing method passes its executor-taking overload to SetupExeNoSsn and
 * returns the value that overload produced.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using cyraVel.Migrate0708;
using cyraVel.Library0708;
using abstraction.tattva.sql;
using cyraVel.Common0708;
using Constants = cyraVel.Common0708.Constants;
using cs_Fa.Library0708;
using sellaVex.Library;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace cyraVel.EnterpriseService0708
{
    partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer, iEnterpriseRemoteBillingServer, iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer
    {
        #region migration

        /***** Data Migration ********/



        protected MigrationItInfo[] MigrationItRetrieve(abstraction.tattva.sql.iExecutor exe, MigrationItInfo[] pInfo)
        {

            /****
             * Retrieve set of migrate tables for each customer & combine to migration setup
             */

            /*
             * get custids
             */

            sLogger.Debug("Retrieve for " + pInfo.Length + " files");

            // custIds feeds the Cust_Id IN filter of every select below, and dicCv is where each
            // loaded row is stored. Every row is looked up by its Cust_Id, so the dictionary must
            // hold an entry for every id in the filter.
            List<long> custIds = new List<long>();
            Dictionary<long, MigrationItInfo> dicCv = new Dictionary<long, MigrationItInfo>();

            // Callers must pass at least one entry. An empty array gives GetMigrateManySelector no
            // ids, so it adds no filter and returns every customer's rows, which have no dicCv
            // entry; pInfo[0] is also read further down.
            foreach (MigrationItInfo mit in pInfo)
            {
                sLogger.Debug("retrieving Migration Info for custId: " + mit.CustId_Old);
                custIds.Add(mit.CustId_Old);
                // Only the identity fields are copied from the input. Every data field is filled
                // by the selects below, and a field stays unset when its table has no rows for
                // that customer.
                MigrationItInfo infoCv = new MigrationItInfo();
                
                infoCv.CustId_New = mit.CustId_New;
                infoCv.CustCd_Old = mit.CustCd_Old;
                infoCv.CustId_Old = mit.CustId_Old;

                // If the same CustId_Old appears twice, both entries collapse into one output
                // object and the fields of the later entry win.
                dicCv[mit.CustId_Old] = infoCv;
            }

            long[] lCustIdAry = custIds.ToArray();

            #region tax Masters
            iSelect lSelect = null;
            iTable lTable = null;
            Array loadResult=null;

            // Lookup from group id to master group, used below to resolve Grp_Id on office and
            // category rows. A Grp_Id that is missing here throws KeyNotFoundException.
            Dictionary<long, Mst_Cly_Group> MstGroup = new Dictionary<long, Mst_Cly_Group>();
            foreach (Mst_Cly_Group mg in GroupsRetrieve(exe).Groups) {
                MstGroup[mg.Grp_Id] = mg;
            }


            sLogger.Debug("retrieving masters cly-off");
            // The Mst_Cly_Off rows must be loaded first: the Ret, Prsnl, Misc and MCly-note loops
            // below write into the ClyM_Data object that this loop assigns.
            GetMigrateManySelector<Mst_Cly_Off>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (Mst_Cly_Off co in loadResult)
            {
                dicCv[co.Cust_Id].ClyM_Data = co; 
                // A Grp_Id of -1 is skipped, so ClyM_Grp keeps its default.
                if (co.Grp_Id != -1) {
                    dicCv[co.Cust_Id].ClyM_Grp = MstGroup[co.Grp_Id];
                }
            }
            
            GetMigrateManySelector<Mst_Cly_Ret>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (Mst_Cly_Ret cs in loadResult)
            {
                dicCv[cs.Cust_Id].ClyM_Data.ClyReturn = cs;
            }

            GetMigrateManySelector<Mst_Cly_Prsnl>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (Mst_Cly_Prsnl cp in loadResult)
            {
                dicCv[cp.Cust_Id].ClyM_Data.ClyPersonal = cp;
            }

            GetMigrateManySelector<Mst_Cly_Misc>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (Mst_Cly_Misc cm in loadResult)
            {
                dicCv[cm.Cust_Id].ClyM_Data.ClyMisc = cm;
            }

            GetMigrateManySelector<Mst_Cly_Category>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            // Each customer's category rows become an array of the master groups they reference,
            // kept in row order.
            foreach (List<Mst_Cly_Category> defParam in Classify<Mst_Cly_Category>((Mst_Cly_Category[])loadResult).Values)
            {
                List<Mst_Cly_Group> lCategGroup = new List<Mst_Cly_Group>();
                foreach(Mst_Cly_Category mcat in defParam.ToArray()) {
                    lCategGroup.Add(MstGroup[mcat.Grp_Id]);
                }
                // defParam[0] is always present, because Classify creates a list only when it adds
                // an item to it.
                dicCv[defParam[0].Cust_Id].ClyM_Categ = lCategGroup.ToArray();
            }

            GetMigrateManySelector<Mst_Cly_Gi>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Mst_Cly_Gi> defParam in Classify<Mst_Cly_Gi>((Mst_Cly_Gi[])loadResult).Values) {
                dicCv[defParam[0].Cust_Id].ClyM_Gi = defParam.ToArray();
            }

            GetMigrateManySelector<Anx_Notes>(exe, out lSelect, out lTable, lCustIdAry);
            // Only notes whose Module is the MCly module go here. Each row overwrites
            // ClyM_Data.AnxNotes, so when a customer has several such notes the last one returned
            // wins.
            lSelect.Conditions.Add(new Condition(lTable.TableColumns["Module"], ConditionalOperator.Equal, Common0708.eModules.MCly.ToString()));
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (Anx_Notes cp in loadResult) {
                dicCv[cp.Cust_Id].ClyM_Data.AnxNotes = cp;
            }
            #endregion

            #region Income Tax



            sLogger.Debug("retrieving IT");

            GetMigrateManySelector<Anx_Hp_Mn>(exe, out lSelect, out lTable, lCustIdAry);
            // Only rows whose Hp_SO is 1 are loaded.
            lSelect.Conditions.Add(new Condition(lTable.TableColumns["Hp_SO"], ConditionalOperator.Equal, new Literal(1)));
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Hp_Mn> defParam in Classify<Anx_Hp_Mn>((Anx_Hp_Mn[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].Hp_SopMn = defParam.ToArray();
            }

            GetMigrateManySelector<Anx_BP_Mn>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_BP_Mn> defParam in Classify<Anx_BP_Mn>((Anx_BP_Mn[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].BpMn = defParam.ToArray();
                sLogger.Debug("bpMn :" + defParam[0].Cust_Id);
            }

            GetMigrateManySelector<Anx_Bp_Dpr_Mn>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Bp_Dpr_Mn> defParam in Classify<Anx_Bp_Dpr_Mn>((Anx_Bp_Dpr_Mn[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].BpDprMn = defParam.ToArray();
                sLogger.Debug("dprMn :" + defParam[0].Cust_Id);
            }

            GetMigrateManySelector<Anx_Bp_Dpr_Othr>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Bp_Dpr_Othr> defParam in Classify<Anx_Bp_Dpr_Othr>((Anx_Bp_Dpr_Othr[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].BpDprOthr = defParam.ToArray();
            }

            GetMigrateManySelector<Anx_Cg_Mn>(exe, out lSelect, out lTable, lCustIdAry);
            // Only rows with Year_CN equal to 2 are loaded. The FA section below also treats 2 as
            // the year it builds or loads.
            lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(2)));
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Cg_Mn> defParam in Classify<Anx_Cg_Mn>((Anx_Cg_Mn[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].CgMn = defParam.ToArray();
            }

            GetMigrateManySelector<Anx_Cg_Othr>(exe, out lSelect, out lTable, lCustIdAry);

            lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(2)));
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Cg_Othr> defParam in Classify<Anx_Cg_Othr>((Anx_Cg_Othr[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].CgOthr = defParam.ToArray();
            }
            // set from 4-2001
            GetMigrateManySelector<Anx_Ifos_Mn>(exe, out lSelect, out lTable, lCustIdAry);
            // The cutoff is 1 April of Constants.SYr minus seven. For example, an SYr of 2008
            // gives 1 April 2001.
            lSelect.Conditions.Add(new Condition(lTable.TableColumns["Os_Date"], ConditionalOperator.GreaterThanEqualTo, new Literal(new DateTime(Constants.SYr-7,4,1))));
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Ifos_Mn> defParam in Classify<Anx_Ifos_Mn>((Anx_Ifos_Mn[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].Ifos = defParam.ToArray();
            }

            
            // The flag is read only from the first input entry and applies to the whole batch; the
            // other entries' MigrAnxNotes values are ignored.
            if (pInfo[0].MigrAnxNotes)
            {
                GetMigrateManySelector<Anx_Notes>(exe, out lSelect, out lTable, lCustIdAry);

                // Excludes the MCly notes, which were already attached to ClyM_Data in the
                // masters section.
                lSelect.Conditions.Add(new Condition(lTable.TableColumns["Module"], ConditionalOperator.NotEqual, Common0708.eModules.MCly.ToString()));
                loadResult = (Array)exe.ExecuteSelect(lSelect);
                foreach (List<Anx_Notes> defParam in Classify<Anx_Notes>((Anx_Notes[])loadResult).Values)
                {
                    dicCv[defParam[0].Cust_Id].AnxNotes = defParam.ToArray();
                }
            }


            GetMigrateManySelector<Anx_Ptnr_Benf_Mn>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Ptnr_Benf_Mn> defParam in Classify<Anx_Ptnr_Benf_Mn>((Anx_Ptnr_Benf_Mn[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].BpPbMn = defParam.ToArray();
            }

            GetMigrateManySelector<Anx_Tax_Pd_Ast>(exe, out lSelect, out lTable, lCustIdAry);
            // Only challan rows whose P_Fix_Cd is one of these two codes are loaded.
            lSelect.Conditions.Add(new InCondition(lTable.TableColumns["P_Fix_Cd"], new string[] { "009Chln_AdvNxt", "FbtChln_FbtNxt" }));
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Tax_Pd_Ast> defParam in Classify<Anx_Tax_Pd_Ast>((Anx_Tax_Pd_Ast[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].Chllns = defParam.ToArray();
            }

            GetMigrateManySelector<Anx_UAL_Mn>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_UAL_Mn> defParam in Classify<Anx_UAL_Mn>((Anx_UAL_Mn[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].UnAbsL = defParam.ToArray();
            }

            GetMigrateManySelector<Anx_Fnl_Vals>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Anx_Fnl_Vals> defParam in Classify<Anx_Fnl_Vals>((Anx_Fnl_Vals[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].FnlVals = defParam.ToArray();

            }
            #endregion

            #region Service Tax & FBT

            sLogger.Debug("retrieving Service Tax & FBT");

            GetMigrateManySelector<SrvcTax_Mst>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<SrvcTax_Mst> defParam in Classify<SrvcTax_Mst>((SrvcTax_Mst[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].MstSrvcTx = defParam.ToArray();
            }

            GetMigrateManySelector<Fbt_Anex>(exe, out lSelect, out lTable, lCustIdAry);
            lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"],ConditionalOperator.Equal, new Literal(2)));
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Fbt_Anex> defParam in Classify<Fbt_Anex>((Fbt_Anex[])loadResult).Values)
            {
                dicCv[defParam[0].Cust_Id].FbtData = defParam.ToArray();
            }
            #endregion

            #region fa
            sLogger.Debug("...retrieving FA");
            // The list starts with every requested id. Each id whose FA data is built from the
            // template is removed, so the stored year-2 FA load below skips it.
            List<long> cvRemainIds = new List<long>(lCustIdAry);

            GetMigrateManySelector<Fa_Cly_Misc>(exe, out lSelect, out lTable, lCustIdAry);
            loadResult = (Array)exe.ExecuteSelect(lSelect);
            foreach (List<Fa_Cly_Misc> cvClGrpl in Classify<Fa_Cly_Misc>((Fa_Cly_Misc[])loadResult).Values)
            {
                bool found = false;
                bool foundNew = false;
                Fa_Cly_Misc[] faMiscAry = cvClGrpl.ToArray();
                Fa_Cly_Misc faMiscUsed = null;
                foreach (Fa_Cly_Misc fm in faMiscAry)
                {
                    // If a customer has several year-1 rows, the last one scanned is the one used.
                    if (fm.Year_CN == 1)
                    {
                        found = true;
                        faMiscUsed = fm;
                    }
                    if (fm.Year_CN == 2)
                    {
                        foundNew = true;
                    }
                }

                // A template is built only when there is no year-2 row and there is a year-1 row.
                // A customer with a year-2 row keeps its stored data, and a customer with neither
                // stays in the remaining list.
                if (!foundNew )
                {
                    if (found) {
                        sLogger.Debug("Id:" + faMiscUsed.Cust_Id + " found for FA Data");
                        
                        MigrationItInfo mitUsedIt = dicCv[faMiscUsed.Cust_Id];

                        sLogger.Debug(faMiscUsed.Cust_Id + " creating new fa data");
                        // The out arguments write straight into the fields of the customer's
                        // MigrationItInfo. The options ask for year 2, using the customer's id and
                        // company name.
                        CopyFaTemplateMigr(exe,
                            FaClyAccOptions.OptionsForFaAccTemplate(faMiscUsed.Cust_Id, faMiscUsed.Co_Name, 2, true), out mitUsedIt.Fa_ClyMisc, out mitUsedIt.Fa_ClyGroup, out mitUsedIt.Fa_ClyAcc);
                        
                        cvRemainIds.Remove(faMiscUsed.Cust_Id);
                    }
                }
            }

            // This guard matters: with an empty id array GetMigrateManySelector would add no
            // Cust_Id filter, and the selects would return every customer's FA rows.
            if (cvRemainIds.Count > 0) {
                long[] remainCustIdAry = cvRemainIds.ToArray();
                GetMigrateManySelector<Fa_Cly_Misc>(exe, out lSelect, out lTable, remainCustIdAry);
                lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(2)));
                loadResult = (Array)exe.ExecuteSelect(lSelect);
                // A single misc row is kept per customer; if several come back, the last one wins.
                foreach (Fa_Cly_Misc fm in loadResult) {
                    dicCv[fm.Cust_Id].Fa_ClyMisc = fm;
                }

                GetMigrateManySelector<Fa_Cly_Group>(exe, out lSelect, out lTable, remainCustIdAry);
                lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(2)));
                
                loadResult = (Array)exe.ExecuteSelect(lSelect);
                foreach (List<Fa_Cly_Group> defParam in Classify<Fa_Cly_Group>((Fa_Cly_Group[])loadResult).Values) {
                    dicCv[defParam[0].Cust_Id].Fa_ClyGroup = defParam.ToArray();
                }

                GetMigrateManySelector<Fa_Cly_Acc>(exe, out lSelect, out lTable, remainCustIdAry);
                lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(2)));
                loadResult = (Array)exe.ExecuteSelect(lSelect);
                foreach (List<Fa_Cly_Acc> defParam in Classify<Fa_Cly_Acc>((Fa_Cly_Acc[])loadResult).Values) {
                    dicCv[defParam[0].Cust_Id].Fa_ClyAcc = defParam.ToArray();
                }

                GetMigrateManySelector<Fa_Cly_Tran_Mn>(exe, out lSelect, out lTable, remainCustIdAry);
                lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(2)));
                loadResult = (Array)exe.ExecuteSelect(lSelect);
                foreach (List<Fa_Cly_Tran_Mn> defParam in Classify<Fa_Cly_Tran_Mn>((Fa_Cly_Tran_Mn[])loadResult).Values) {
                    dicCv[defParam[0].Cust_Id].Fa_ClyTranMn = defParam.ToArray();
                }

                GetMigrateManySelector<Fa_Cly_Tran_Othr>(exe, out lSelect, out lTable, remainCustIdAry);
                lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(2)));
                loadResult = (Array)exe.ExecuteSelect(lSelect);
                foreach (List<Fa_Cly_Tran_Othr> defParam in Classify<Fa_Cly_Tran_Othr>((Fa_Cly_Tran_Othr[])loadResult).Values) {
                    dicCv[defParam[0].Cust_Id].Fa_ClyTranOthr = defParam.ToArray();
                }
                
            }

            
            // The order of the result comes from dictionary enumeration and is not guaranteed to
            // match the order of pInfo.
            return new List<MigrationItInfo>(dicCv.Values).ToArray();
            #endregion
        }



        /// <summary>
        /// Builds year-2 FA data from the customer's year-1 figures. Groups are renumbered, and the
        /// opening balances of accounts in BA and BL groups are derived from their closing
        /// balances. Nothing is saved here; the results are returned through the out parameters.
        /// </summary>
        private void CopyFaTemplateMigr(iExecutor exe,FaClyAccOptions pOpts, out Fa_Cly_Misc lNewMisc, out Fa_Cly_Group[] lGroups, out Fa_Cly_Acc[] lAccs)
        {
            // The outputs are set up front so every path assigns them. lNewMisc stays null when a
            // misc record already exists for pOpts.YearCN.
            lNewMisc = null;
            lGroups = new Fa_Cly_Group[0];
            lAccs = new Fa_Cly_Acc[0];
            List<Fa_Cly_Group> temGrlst = new List<Fa_Cly_Group>();
            List<Fa_Cly_Acc> temAclst = new List<Fa_Cly_Acc>();

            // The first Mst_Cly_Off row for the customer is used, so the customer must have at
            // least one.
            Mst_Cly_Off mstCo = ((Mst_Cly_Off[])FindByCustId(exe, typeof(Mst_Cly_Off), pOpts.CustId))[0];
            // This is true when Status occurs inside "LTO". For example, "T" gives true and "X"
            // gives false. It decides which account type the current profit is taken from below.
            bool AoPExempted = ("LTO".IndexOf(mstCo.Status) != -1);

            FaMiscInfo miscfa = FaMiscRetrieve(exe, pOpts.CustId, pOpts.YearCN);
            if (miscfa.FaClyMisc.Length == 0)
            {
                lNewMisc = new Fa_Cly_Misc();
                lNewMisc.Cust_Id = pOpts.CustId;
                lNewMisc.Year_CN = pOpts.YearCN;
                lNewMisc.Co_Name = pOpts.CustNm;
            }
            // The helper is built from the year-1 misc and transaction data. Its groups and
            // accounts supply the ClosingBalance values that are carried forward.
            FaHelper oFaHelper = new FaHelper(1, FaMiscRetrieve(exe, pOpts.CustId, 1), FaTranRetrieve(exe, pOpts.CustId, 1));
            long Fa_Raw_Id = 0;

            foreach (Fa_Cly_Group tGr in oFaHelper.FaClyGroups)
            {
                // Groups are numbered 1, 2, 3 and so on, in helper order. For example, the third
                // group gets id 3, and each of its accounts is pointed at 3 through Fa_Grp_Id.
                long tAc = Fa_Raw_Id += 1;
                tGr.Fa_Grp_Id = tAc;
                tGr.Year_CN = 2;
                temGrlst.Add(tGr);
                foreach (Fa_Cly_Acc tAc2 in tGr.FaClyAccColl)
                {
                    // Every copied account gets Acc_Code -1, and its group link and year are
                    // changed to the new numbering.
                    tAc2.Acc_Code = -1;
                    tAc2.Fa_Grp_Id = tAc;
                    tAc2.Year_CN = 2;
                    // In BA and BL groups the closing balance becomes the opening balance. When
                    // the customer is not exempt, the current-year profit share of each CAP
                    // account is deducted. For example, a closing balance of 10000, a profit of
                    // 4000 and a ratio of 25 give 10000 - 1000 = 9000.
                    if (tGr.Grp_Catgory == GroupTypes.BA || tGr.Grp_Catgory == GroupTypes.BL)
                    {
                        double OpBal = tAc2.ClosingBalance;
                        if (!AoPExempted && tAc2.Acc_Type == AccountTypes.CAP)
                        {
                            OpBal = OpBal - (oFaHelper.CurrYrProfit * tAc2.Profit_Ratio / 100);
                        }
                        else if (AoPExempted && tAc2.Acc_Type == AccountTypes.SRP)
                        {
                            // For an exempt customer the whole current-year profit comes off SRP
                            // accounts. For example, 10000 - 4000 gives 6000.
                            OpBal = OpBal - oFaHelper.CurrYrProfit;
                        }
                        tAc2.Opng_Bal = OpBal;
                        tAc2.Prvs_Bal = OpBal;
                    }
                    else
                    {
                        // Accounts in other categories start at zero, and their closing balance is
                        // kept only as the previous balance.
                        tAc2.Opng_Bal = 0;
                        tAc2.Prvs_Bal = tAc2.ClosingBalance;
                    }
                    temAclst.Add(tAc2);
                }

            }

            lGroups = temGrlst.ToArray();
            lAccs = temAclst.ToArray();

        }

        /****** Migrate Billing Data **************/

        public MigrationBylClyInfo MigrationAllByldataRetrieve(MigrationBylClyInfo pInfo)
        {
            SetupExeNoSsn<MigrationBylClyInfo, string> els;
            // string.Empty is the unused argument, and the executor-taking overload is the work
            // SetupExeNoSsn runs. After Execute, the result is read from mReturnValue.
            els = new SetupExeNoSsn<MigrationBylClyInfo, string>(string.Empty, MigrationAllByldataRetrieve);
            els.Execute();
            return els.mReturnValue;
        }

        protected MigrationBylClyInfo MigrationAllByldataRetrieve(abstraction.tattva.sql.iExecutor exe, string pStr)
        {
            sLogger.Debug("...retrieving BILL Data");
            MigrationBylClyInfo info = new MigrationBylClyInfo();
            // The billing tables are read whole, with no customer filter, unlike the per-customer
            // selects in MigrationItRetrieve.
            info.Byl_MstCo = MstBylCoRetrieve(exe).MstCo;
            info.Byl_BylMn = (Bill_Mn[])exe.ExecuteSelect(typeof(Bill_Mn));
            info.Byl_BylOthr = (Bill_Othr[])exe.ExecuteSelect(typeof(Bill_Othr));
            info.Byl_Rcpt = (Rcpt_Mn[])exe.ExecuteSelect(typeof(Rcpt_Mn));
            info.Byl_Adj = (BylRcpt_Adj[])exe.ExecuteSelect(typeof(BylRcpt_Adj));
            // The row counts are logged for each billing table that was loaded.
            sLogger.Debug("...BILL-Mn:" + info.Byl_BylMn.Length + ", Othr:" + info.Byl_BylOthr.Length + ", Rcpt:" + info.Byl_Rcpt.Length + ", adj:" + info.Byl_Adj.Length);
            return info;
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Groups items by Cust_Id. Within each list the input order is kept, and each item is cast
        /// to T, so an item of another type throws InvalidCastException. An empty input gives an
        /// empty dictionary, and the caller's loops then do nothing.
        /// </summary>
        Dictionary<long, List<T>> Classify<T>(iCustId[] pItems) where T : iCustId
        {
            Dictionary<long, List<T>> lReturn = new Dictionary<long, List<T>>();
            List<T> temLst;
            foreach (iCustId ci in pItems)
            {
                temLst = null;
                // The first item for a customer creates and registers its list; later items go
                // into the same list.
                if (!(lReturn.TryGetValue(ci.Cust_Id, out temLst)))
                {
                    temLst = new List<T>();
                    lReturn[ci.Cust_Id] = temLst;
                }
                temLst.Add((T)ci);
            }
            return lReturn;
        }
        /// <summary>
        /// Returns a fresh select for T's table together with the table, so the caller can look up
        /// columns and add more conditions before executing. The Cust_Id IN filter is added only
        /// when ids are given; a null or empty array leaves the select unfiltered.
        /// </summary>
        private void GetMigrateManySelector<T>(iExecutor exe, out iSelect lSelect, out iTable lTable, long[] pOldCustIds)
        {
            lTable = exe.GetTable(typeof(T));
            lSelect = exe.GetSelector(typeof(T));
            if (pOldCustIds != null && pOldCustIds.Length > 0)
            {
                lSelect.Conditions.Add(new InCondition(lTable.TableColumns["Cust_Id"], pOldCustIds));
            }
        }
        #endregion
    }
}
