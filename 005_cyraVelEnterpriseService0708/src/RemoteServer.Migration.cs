/*
 * Server-side operations that copy a client's records from the previous year's data into the
 * current year, and that gather the lookup data a migration step needs. Migrate gets an executor
 * from Server.Instance and disposes it itself. The other public entry points hand a protected
 * overload that takes an iExecutor to SetupExeNoSsn and return its mReturnValue after Execute.
 * LastYrRetrieve chains lookups: the old customer code gives an id, and that id gives the client
 * data, its group and its final values.
 */
using System;
using System.Runtime.Remoting;
using abstraction.tattva;
using abstraction.tattva.sql;
using cyraVel.Common0708;
using cyraVel.Library0708;
using log4net;

namespace cyraVel.EnterpriseService0708 {
    partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer {
        /// <summary>
        /// Fills pInfo in place and returns the same object. When CustCd_Old is empty, no query
        /// runs and pInfo comes back unchanged.
        /// </summary>
        protected cs_Fa.Library0708.LastYrInfo LastYrRetrieve(iExecutor exe, cs_Fa.Library0708.LastYrInfo pInfo) {
            if (pInfo.CustCd_Old != "") {
                    iTable lTable = exe.GetTable(typeof(Mst_Cly_Off));
                    iSelect lSelectCustOld = exe.GetSelector(typeof(Mst_Cly_Off));
                    lSelectCustOld.Conditions.Add(new Condition(lTable.TableColumns["Cust_Cd"],
                            ConditionalOperator.Equal, pInfo.CustCd_Old));
                    Mst_Cly_Off[] lResult = (Mst_Cly_Off[])exe.ExecuteSelect(lSelectCustOld);
                    // Only an exact single match is used. Zero rows, or several rows for the same
                    // code, leave CustId_Old and every later field as they were.
                    if (lResult != null && lResult.Length == 1) {
                        pInfo.CustId_Old = lResult[0].Cust_Id;
                        pInfo.ClyM_Data = ClientRetrieve(exe, pInfo.CustId_Old);
                        // A Grp_Id of -1 marks a client with no group, so the group query is
                        // skipped and ClyM_Grp keeps whatever it held before.
                        if (pInfo.ClyM_Data.Grp_Id != -1L) {
                            lTable = exe.GetTable(typeof(Mst_Cly_Group));
                            lSelectCustOld = exe.GetSelector(typeof(Mst_Cly_Group));
                            lSelectCustOld.Conditions.Add(new Condition(lTable.TableColumns["Grp_Id"],
                                    ConditionalOperator.Equal, pInfo.ClyM_Data.Grp_Id));
                            Mst_Cly_Group[] lResult1 = (Mst_Cly_Group[])exe.ExecuteSelect(lSelectCustOld);
                            if (lResult1 != null && lResult1.Length == 1) {
                                pInfo.ClyM_Grp = lResult1[0];
                            }
                        }
                        // Final values are loaded for any customer found by code, whether or not a
                        // group was found.
                        pInfo.FinalVals = (Anx_Fnl_Vals[])FindByCustId(exe, typeof(Anx_Fnl_Vals), pInfo.CustId_Old);
                    }
            }
            return pInfo;
        }
        
        /// <summary>
        /// When the old client has a group (Grp_Id not -1), the group is migrated before the client
        /// record. MigrateMstClyOff returns the new customer id. When it returns -1, none of the
        /// dependent tables are copied.
        /// </summary>
        public void Migrate(Library.Mst_Cly_Off lSelectedPrevClient, bool pReplaceIfXist) {
            iExecutor lExe = Server.Instance.GetExecutor();
            Migrate0708.Migrate lMigrate = new Migrate0708.Migrate();
            if (lSelectedPrevClient.Grp_Id != -1L)
                lMigrate.MigrateMstClyGrp(lExe, lSelectedPrevClient.Grp_Id);
            long lOldCustId = lSelectedPrevClient.Cust_Id;
            
            long lCustId=lMigrate.MigrateMstClyOff(lExe, lSelectedPrevClient.Cust_Cd, pReplaceIfXist);
           
            if (lCustId != -1L) {
                // Each dependent table gets the new id, and all but the two AO calls also get the
                // old id, so the helper knows which old client's rows belong to which new one.
                lMigrate.MigrateMstClyRet(lExe, lCustId, lOldCustId);
                lMigrate.MigrateMstClyPrsnl(lExe, lCustId, lOldCustId);
                lMigrate.MigrateMstClyMisc(lExe, lCustId, lOldCustId);
                lMigrate.MigrateMstClyGi(lExe, lCustId, lOldCustId);
                lMigrate.MigrateMstClyCtgry(lExe, lCustId, lOldCustId);
                lMigrate.MigrateMstClyAO(lExe, lCustId);
                lMigrate.MigrateMstClyAoN(lExe, lCustId);
                lMigrate.MigrateAnx_Hp(lExe, lCustId, lOldCustId);
                lMigrate.MigrateAnxBp(lExe, lCustId, lOldCustId);
                lMigrate.MigrateAnx_Ifos(lExe, lCustId, lOldCustId);
                lMigrate.MigrateAnx_PrtnrBenf(lExe, lCustId, lOldCustId);
                lMigrate.MigrateUnabsLoss(lExe, lCustId, lOldCustId);
                lMigrate.MigrateMstSrvcTax(lExe, lCustId, lOldCustId);
                // The old client's Status is passed only to the Fa migration.
                lMigrate.MigrateFa(lExe, lCustId, lOldCustId, lSelectedPrevClient.Status);

            }
            lExe.Dispose();
        }
        /// <summary>
        /// The public overload takes pInfo but never uses it. It passes string.Empty to the worker,
        /// which builds a fresh MigrationItCmmnInfo.
        /// </summary>
        public cs_Fa.Library0708.MigrationItCmmnInfo MigrationItCmmnRetrieve(cs_Fa.Library0708.MigrationItCmmnInfo pInfo) {
            SetupExeNoSsn<cs_Fa.Library0708.MigrationItCmmnInfo, string> Dlg = new SetupExeNoSsn<cs_Fa.Library0708.MigrationItCmmnInfo, string>(string.Empty, MigrationItCmmnRetrieve);
            Dlg.Execute();
            return Dlg.mReturnValue;
        }
        protected cs_Fa.Library0708.MigrationItCmmnInfo MigrationItCmmnRetrieve(iExecutor exe,string pStr) {
            cs_Fa.Library0708.MigrationItCmmnInfo lInfo = new cs_Fa.Library0708.MigrationItCmmnInfo();
            lInfo.ClyM_Grp = GroupsRetrieve(exe).Groups;
            lInfo.Mst_AnxNotes = MstAnxNotesRetrieve(exe);
            lInfo.Mst_ParticNotes = MstParticRetrieve(exe);

            
            iTable lTable = exe.GetTable(typeof(Mst_Staff));
            iSelect lSelectStaff = exe.GetSelector(typeof(Mst_Staff));
            // Two NotEqual conditions keep the ADMIN and GK staff codes out of the list. The
            // remaining staff are sorted by Staff_Cd.
            lSelectStaff.Conditions.Add(new Condition(lTable.TableColumns["Staff_Cd"],
                    ConditionalOperator.NotEqual, "ADMIN"));
            lSelectStaff.Conditions.Add(new Condition(lTable.TableColumns["Staff_Cd"],
                    ConditionalOperator.NotEqual, "GK"));
            lSelectStaff.Sort.Add(lTable.TableColumns["Staff_Cd"]);
            lInfo.Mst_Staff=(Mst_Staff[])exe.ExecuteSelect(lSelectStaff);
            lInfo.UserParams = UserParamRetrieve(exe).UserPrm;
            lInfo.Lybrry = LibrryRetrieve(exe).Librry;
            lInfo.Clients = ClientsRetrieve(exe);



            lInfo.Byl_MstCateg = MstBylCatgryRetrieve(exe).MstCtgMn;
            lInfo.Byl_MstPartic = MstBylParticRetrieve(exe).MstParticMn;


            lInfo.Fa_MstNrrtn = FaMstNrrtnRetrieve(exe).MstNrrtnMn;
            lInfo.Fa_MstGroup = FaMstGrpRetrieve(exe).MstGrpMn;
            lInfo.Fa_MstAcc = FaMstAccRetrieve(exe).MstAccMn;
            return lInfo;
        }
        /// <summary>
        /// The array is passed whole to the worker overload run by SetupExeNoSsn. The logged count
        /// is the length of the array it returns.
        /// </summary>
        public cs_Fa.Library0708.MigrationItInfo[] MigrationItRetrieve(cs_Fa.Library0708.MigrationItInfo[] pInfo) {
            SetupExeNoSsn<cs_Fa.Library0708.MigrationItInfo[], cs_Fa.Library0708.MigrationItInfo[]> Dlg = new SetupExeNoSsn<cs_Fa.Library0708.MigrationItInfo[], cs_Fa.Library0708.MigrationItInfo[]>(pInfo, MigrationItRetrieve);
            Dlg.Execute();
            sLogger.Debug("Migration Info retrieved for [" + Dlg.mReturnValue.Length + "] custIds");
            return Dlg.mReturnValue;
        }
    }
}
