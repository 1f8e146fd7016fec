/*
 * Exposes financial-accounts master and per-client data to remote callers, where every public
 * method takes a session key and wraps a private overload of the same name that receives an
 * iExecutor. Each public method builds a setup object from the key, the shared session manager, a
 * label and the private overload as a delegate, calls Execute, and returns what the setup object
 * holds afterwards. Master narrations, groups and accounts are read without filters, while client
 * groups, accounts and misc rows are filtered by customer id and Year_CN. Saves treat an id or
 * code of -1 as a new row to insert and any other value as an update. CopyFaTemplate seeds a
 * client's year either from the master tables or from year-1 balances, then commits.
 */
using System;
using System.Collections.Generic;
using log4net;

using abstraction.tattva.sql;
using ctaxlib = cyraVel.Library0708;
using calib = cs_Fa.Library0708;
using cllib = sellaVex.Library;

namespace cyraVel.EnterpriseService0708
{
  partial class RemoteServer : MarshalByRefObject,
    ctaxlib.iEnterpriseRemoteServer, cllib.iEnterpriseRemoteBillingServer,
    calib.iEnterpriseRemoteFaServer, ctaxlib.iBasicEnterpriseRemoteServer
  {
    /// <summary>
    /// Session manager handed to every setup object together with the caller's session key.
    /// </summary>
    ctaxlib.SessionManager mSsnMgr;

    #region iEnterpriseRemoteFaServer Members

    public calib.FaMstNrrtnInfo FaMstNrrtnRetrieve(long pSessionKey) {
      // The private overload is bound as the delegate, and its result is read back from setup.Info
      // once Execute returns.
      SetupInfoExecutorSess<calib.FaMstNrrtnInfo> setup = new SetupInfoExecutorSess<calib.FaMstNrrtnInfo>(pSessionKey, mSsnMgr,
        "Retrieve", new InfoDlgVoid<calib.FaMstNrrtnInfo>(FaMstNrrtnRetrieve));
      sLogger.Debug("retrieving Mst Narrations");
      setup.Execute();
      sLogger.Debug("retrieved Mst Narration");
      return setup.Info;
    }
    /// <summary>
    /// Selects every row of the master narration type and casts the untyped select result to the
    /// entity array.
    /// </summary>
    private calib.FaMstNrrtnInfo FaMstNrrtnRetrieve(iExecutor exe) {
      calib.FaMstNrrtnInfo info = new calib.FaMstNrrtnInfo();
      info.MstNrrtnMn = (calib.Fa_Mst_Nrrtn[])(exe.ExecuteSelect(typeof(calib.Fa_Mst_Nrrtn)));
      return info;
    }

    /// <summary>
    /// Uses the void setup variant because the save returns nothing, and passes pInfo through to
    /// the private overload.
    /// </summary>
    public void FaMstNrrtnSave(long pSessionKey, calib.FaMstNrrtnInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaMstNrrtnInfo> setup = new SetupVoidExecutorSessInfo<calib.FaMstNrrtnInfo>
        (pSessionKey, mSsnMgr, "Save", pInfo, new DlgInfo<calib.FaMstNrrtnInfo>(FaMstNrrtnSave));
      sLogger.Debug("saving Mst Narrations");
      setup.Execute();
      sLogger.Debug("saving Mst Narrations complete");
    }
    private void FaMstNrrtnSave(iExecutor exe, calib.FaMstNrrtnInfo pInfo) {
      // Runs the deletor obtained for the narration type, with no conditions added here, before
      // inserting the submitted rows.
      exe.ExecuteInsUpdDel((exe.GetDeletor(typeof(calib.Fa_Mst_Nrrtn))));
      exe.Insert(pInfo.MstNrrtnMn);
    }

    public calib.FaMstGrpInfo FaMstGrpRetrieve(long pSessionKey) {
      SetupInfoExecutorSess<calib.FaMstGrpInfo> setup = new SetupInfoExecutorSess<calib.FaMstGrpInfo>(pSessionKey, mSsnMgr,
        "Retrieve", new InfoDlgVoid<calib.FaMstGrpInfo>(FaMstGrpRetrieve));
      sLogger.Debug("retrieving Mst Group");
      setup.Execute();
      sLogger.Debug("retrieved Mst Group");
      return setup.Info;
    }
    private calib.FaMstGrpInfo FaMstGrpRetrieve(iExecutor exe) {
      calib.FaMstGrpInfo info = new calib.FaMstGrpInfo();
      // No filter is applied, so all master groups are returned.
      info.MstGrpMn = (calib.Fa_Mst_Group[])(exe.ExecuteSelect(typeof(calib.Fa_Mst_Group)));
      return info;
    }

    public void FaMstGrpSave(long pSessionKey, calib.FaMstGrpInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaMstGrpInfo> setup = new SetupVoidExecutorSessInfo<calib.FaMstGrpInfo>(pSessionKey, mSsnMgr,
        "Save", pInfo, new DlgInfo<calib.FaMstGrpInfo>(FaMstGrpSave));
      sLogger.Debug("saving Mst Group");
      setup.Execute();
      sLogger.Debug("saving Mst Croup complete");
    }
    /// <summary>
    /// Sorts the submitted groups by Fa_Grp_Id, where -1 means new: ids [-1, 7, -1] give two
    /// inserts and one update of group 7. Inserts run before updates.
    /// </summary>
    private void FaMstGrpSave(iExecutor exe, calib.FaMstGrpInfo pInfo) {
      List<object> lUpd = new List<object>();
      List<object> lIns = new List<object>();
      foreach (calib.Fa_Mst_Group lGroup in pInfo.MstGrpMn) {
        if (lGroup.Fa_Grp_Id == -1) lIns.Add(lGroup);
        else lUpd.Add(lGroup);
      }
      exe.Insert(lIns.ToArray());
      exe.Update(lUpd.ToArray());
    }

    public void FaMstGrpDelete(long pSessionKey, calib.FaMstGrpInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaMstGrpInfo> setup = new SetupVoidExecutorSessInfo<calib.FaMstGrpInfo>(pSessionKey, mSsnMgr,
        "Delete", pInfo, new DlgInfo<calib.FaMstGrpInfo>(FaMstGrpDelete));
      sLogger.Debug("deleting Mst.Group");
      setup.Execute();
      sLogger.Debug("deleted Mst.Group");
    }
    private void FaMstGrpDelete(iExecutor exe, calib.FaMstGrpInfo pInfo) {
      // Deletes exactly the group rows passed in by the caller.
      exe.Delete(pInfo.MstGrpMn);
    }

    public calib.FaMstAccInfo FaMstAccRetrieve(long pSessionKey) {
      SetupInfoExecutorSess<calib.FaMstAccInfo> setup = new SetupInfoExecutorSess<calib.FaMstAccInfo>(pSessionKey, mSsnMgr,
        "Retrieve", new InfoDlgVoid<calib.FaMstAccInfo>(FaMstAccRetrieve));
      sLogger.Debug("retrieving Mst A/c");
      setup.Execute();
      sLogger.Debug("retrieved Mst A/c");
      return setup.Info;
    }
    private calib.FaMstAccInfo FaMstAccRetrieve(iExecutor exe) {
      calib.FaMstAccInfo info = new calib.FaMstAccInfo();
      // Fills both the accounts and the groups, because CopyFaTemplate later reads each master
      // group's GroupAccounts from this result.
      info.MstAccMn = (calib.Fa_Mst_Acc[])(exe.ExecuteSelect(typeof(calib.Fa_Mst_Acc)));
      info.MstGrpMn = (calib.Fa_Mst_Group[])(exe.ExecuteSelect(typeof(calib.Fa_Mst_Group)));
      return info;
    }

    public void FaMstAccSave(long pSessionKey, calib.FaMstAccInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaMstAccInfo> setup = new SetupVoidExecutorSessInfo<calib.FaMstAccInfo>(pSessionKey, mSsnMgr,
        "Save", pInfo, new DlgInfo<calib.FaMstAccInfo>(FaMstAccSave));
      sLogger.Debug("saving Mst A/c");
      setup.Execute();
      sLogger.Debug("saving Mst A/c complete");
    }
    /// <summary>
    /// Uses the same -1 rule on Acc_Code as the group save, and likewise inserts before it updates.
    /// </summary>
    private void FaMstAccSave(iExecutor exe, calib.FaMstAccInfo pInfo) {
      List<object> lUpd = new List<object>();
      List<object> lIns = new List<object>();
      foreach (calib.Fa_Mst_Acc lAcc in pInfo.MstAccMn) {
        if (lAcc.Acc_Code == -1) lIns.Add(lAcc);
        else lUpd.Add(lAcc);
      }
      exe.Insert(lIns.ToArray());
      exe.Update(lUpd.ToArray());
    }

    public void FaMstAccDelete(long pSessionKey, calib.FaMstAccInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaMstAccInfo> setup = new SetupVoidExecutorSessInfo<calib.FaMstAccInfo>(pSessionKey, mSsnMgr,
        "Delete", pInfo, new DlgInfo<calib.FaMstAccInfo>(FaMstAccDelete));
      sLogger.Debug("deleting Mst.A/c");
      setup.Execute();
      sLogger.Debug("deleted Mst.A/c");
    }
    private void FaMstAccDelete(iExecutor exe, calib.FaMstAccInfo pInfo) {
      exe.Delete(pInfo.MstAccMn);
    }

    public calib.FaClyGrpInfo FaClyGrpRetrieve(long pSessionKey, long pCustId, int pYear_CN) {
      // The customer-mode setup also carries the customer id and year, and passes them to the
      // private overload together with the executor.
      SetupInfoExecutorSessCustMode<calib.FaClyGrpInfo> lSetup = new SetupInfoExecutorSessCustMode<calib.FaClyGrpInfo>
        (pSessionKey, mSsnMgr, "Retrieve", pCustId, pYear_CN, new InfoDlgCustMode<calib.FaClyGrpInfo>(FaClyGrpRetrieve));
      sLogger.Debug("retrieving Mst LicensedClient Group");
      lSetup.Execute();
      sLogger.Debug("retrieved Mst LicensedClient Group");
      return lSetup.Info;
    }

    /// <summary>
    /// Starts from the customer-id selector and adds an equality test on Year_CN, so only one
    /// client's groups for one year are returned.
    /// </summary>
    private calib.FaClyGrpInfo FaClyGrpRetrieve(iExecutor pExe, long pCustId, int pYear_CN) {
      calib.FaClyGrpInfo lInfo = new cs_Fa.Library0708.FaClyGrpInfo();
      iTable lTable = pExe.GetTable(typeof(calib.Fa_Cly_Group));
      iSelect lSelect = GetFindByCustIdSelector(pExe, typeof(calib.Fa_Cly_Group), pCustId);
      lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
      lInfo.MstClyGrpMn = (calib.Fa_Cly_Group[])pExe.ExecuteSelect(lSelect);
      return lInfo;
    }

    public void FaClyGrpSave(long pSessionKey, calib.FaClyGrpInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaClyGrpInfo> setup = new SetupVoidExecutorSessInfo<calib.FaClyGrpInfo>
        (pSessionKey, mSsnMgr, "Save", pInfo, FaClyGrpSave);
      sLogger.Debug("saving Mst LicensedClient Group");
      setup.Execute();
      sLogger.Debug("saving Mst LicensedClient Group complete");
    }

    /// <summary>
    /// Same -1 split on Fa_Grp_Id as the master group save, but here updates run before inserts.
    /// </summary>
    private void FaClyGrpSave(iExecutor exe, calib.FaClyGrpInfo pInfo) {
      List<object> lUpd = new List<object>();
      List<object> lIns = new List<object>();
      foreach (calib.Fa_Cly_Group lAcc in pInfo.MstClyGrpMn) {
        if (lAcc.Fa_Grp_Id == -1) lIns.Add(lAcc);
        else lUpd.Add(lAcc);
      }
      exe.Update(lUpd.ToArray());
      exe.Insert(lIns.ToArray());
    }

    public calib.FaClyGrpInfo FaClyGroupTemplate(long pSessionKey, calib.FaClyAccOptions pOpts) {
      // The generic setup returns the private overload's value through mReturnValue rather than
      // Info.
      SetupReturnExeParam<calib.FaClyGrpInfo, calib.FaClyAccOptions> setup = new SetupReturnExeParam<calib.FaClyGrpInfo, calib.FaClyAccOptions>
        (pSessionKey, mSsnMgr, "group template", pOpts, FaClyGroupTemplate);
      setup.Execute();
      return setup.mReturnValue;
    }

    /// <summary>
    /// Copies the template rows first and then re-reads them, so the caller gets the groups just
    /// created together with any that already existed for that customer and year.
    /// </summary>
    private calib.FaClyGrpInfo FaClyGroupTemplate(iExecutor exe, calib.FaClyAccOptions pOpts) {
      CopyFaTemplate(exe, pOpts);
      return FaClyGrpRetrieve(exe, pOpts.CustId, pOpts.YearCN);
    }

    public void FaClyGrpDelete(long pSessionKey, calib.FaClyGrpInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaClyGrpInfo> setup = new SetupVoidExecutorSessInfo<calib.FaClyGrpInfo>
        (pSessionKey, mSsnMgr, "deleting groups", pInfo, new DlgInfo<calib.FaClyGrpInfo>(FaClyGrpDelete));
      sLogger.Debug("deleting groups");
      setup.Execute();
      sLogger.Debug("groups deleted");
    }

    private void FaClyGrpDelete(iExecutor exe, calib.FaClyGrpInfo pInfo) {
      exe.Delete(pInfo.MstClyGrpMn);
    }

    public calib.FaClyAccInfo FaClyAccRetrieve(long pSessionKey, long pCustId, int pYear_CN) {
      SetupInfoExecutorSessCustMode<calib.FaClyAccInfo> setup = new SetupInfoExecutorSessCustMode<calib.FaClyAccInfo>
        (pSessionKey, mSsnMgr, "Retrieve", pCustId, pYear_CN, new InfoDlgCustMode<calib.FaClyAccInfo>(FaClyAccRetrieve));
      sLogger.Debug("retrieving LicensedClient Mst A/c");
      setup.Execute();
      sLogger.Debug("retrieved LicensedClient Mst A/c");
      return setup.Info;
    }
    /// <summary>
    /// Runs two customer- and year-filtered selects, one for accounts and one for groups, so the
    /// caller receives both lists for the same customer and year.
    /// </summary>
    private calib.FaClyAccInfo FaClyAccRetrieve(iExecutor pExe, long pCustId, int pYear_CN) {
      calib.FaClyAccInfo lInfo = new calib.FaClyAccInfo();
      iTable lTable = pExe.GetTable(typeof(calib.Fa_Cly_Acc));
      iSelect lSelect = GetFindByCustIdSelector(pExe, typeof(calib.Fa_Cly_Acc), pCustId);
      lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
      lInfo.MstClyAccMn = (calib.Fa_Cly_Acc[])(pExe.ExecuteSelect(lSelect));
      lTable = pExe.GetTable(typeof(calib.Fa_Cly_Group));
      lSelect = GetFindByCustIdSelector(pExe, typeof(calib.Fa_Cly_Group), pCustId);
      lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
      lInfo.MstClyGrpMn = (cs_Fa.Library0708.Fa_Cly_Group[])pExe.ExecuteSelect(lSelect);
      return lInfo;
    }

    public void FaClyAccSave(long pSessionKey, calib.FaClyAccInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaClyAccInfo> setup = new SetupVoidExecutorSessInfo<calib.FaClyAccInfo>
        (pSessionKey, mSsnMgr, "Save", pInfo, FaClyAccSave);
      sLogger.Debug("saving LicensedClient Mst A/c");
      setup.Execute();
      sLogger.Debug("saving LicensedClient Mst A/c complete");
    }

    /// <summary>
    /// New accounts (Acc_Code -1) each go through FaClyQuickAccSave so they receive a generated
    /// code. Existing ones are updated one at a time in submission order.
    /// </summary>
    private void FaClyAccSave(iExecutor exe, calib.FaClyAccInfo pInfo) {
      foreach (calib.Fa_Cly_Acc lAcc in pInfo.MstClyAccMn) {
        if (lAcc.Acc_Code == -1) {
          FaClyQuickAccSave(exe, lAcc);
        }
        else
          exe.Update(new object[] { lAcc });
      }
    }

    /// <summary>
    /// Lets a client add a single account and get its generated code back.
    /// </summary>
    public long FaClyQuickAccSave(long pSessionKey, calib.Fa_Cly_Acc pAccount) {
      SetupReturnExeParam<long, calib.Fa_Cly_Acc> setup = new SetupReturnExeParam<long, calib.Fa_Cly_Acc>
        (pSessionKey, mSsnMgr, "quick a/c save", pAccount, FaClyQuickAccSave);
      setup.Execute();
      return setup.mReturnValue;
    }

    /// <summary>
    /// InsertAutoIncrement returns the generated key. Both Acc_Code and Smry_Code are set to it and
    /// the row is updated so the stored row holds them: a key of 57 gives Acc_Code 57 and Smry_Code
    /// 57.
    /// </summary>
    private long FaClyQuickAccSave(iExecutor exe, calib.Fa_Cly_Acc pAccount) {
      long lAccCode = exe.InsertAutoIncrement(pAccount);
      pAccount.Acc_Code = lAccCode;
      pAccount.Smry_Code = lAccCode;
      exe.Update(new object[] { pAccount });
      return lAccCode;
    }

    public void FaClyAccDelete(long pSessionKey, calib.FaClyAccInfo pInfo) {
      SetupVoidExecutorSessInfo<calib.FaClyAccInfo> setup = new SetupVoidExecutorSessInfo<cs_Fa.Library0708.FaClyAccInfo>
        (pSessionKey, mSsnMgr, "deleting accounts", pInfo, new DlgInfo<calib.FaClyAccInfo>(FaClyAccDelete));
      sLogger.Debug("deleting accounts");
      setup.Execute();
      sLogger.Debug("accounts deleted");
    }

    /// <summary>
    /// Deletes only the accounts passed in pInfo.MstClyAccMn.
    /// </summary>
    private void FaClyAccDelete(iExecutor exe, calib.FaClyAccInfo pInfo) {
      exe.Delete(pInfo.MstClyAccMn);
    }

    public calib.FaClyAccInfo FaClyAccTemplate(long pSessionKey, calib.FaClyAccOptions lOpts) {
      SetupReturnExeParam<calib.FaClyAccInfo, calib.FaClyAccOptions> setup = new SetupReturnExeParam<calib.FaClyAccInfo, calib.FaClyAccOptions>
        (pSessionKey, mSsnMgr, "setup fa client template", lOpts, FaClyAccTemplate);
      setup.Execute();
      return setup.mReturnValue;
    }
    /// <summary>
    /// Copies first and then returns the freshly read accounts and groups for the customer and year
    /// in the options.
    /// </summary>
    private calib.FaClyAccInfo FaClyAccTemplate(iExecutor exe, calib.FaClyAccOptions pOpts) {
      CopyFaTemplate(exe, pOpts);
      return FaClyAccRetrieve(exe, pOpts.CustId, pOpts.YearCN);
    }
    /// <summary>
    /// For year 1, builds client groups and accounts from the masters. For any other year, rebuilds
    /// year-2 groups and accounts from the year-1 data, carrying balances forward. Both paths first
    /// make sure a misc row exists and end with one Commit.
    /// </summary>
    private void CopyFaTemplate(iExecutor exe, calib.FaClyAccOptions pOpts) {
      if (pOpts.YearCN == 1) {
        calib.FaMiscInfo lClyMiscInfo = this.FaMiscRetrieve(exe, pOpts.CustId, pOpts.YearCN);
        // A misc row is inserted only when none exists for this customer and year, so repeating
        // the call does not duplicate it.
        if (lClyMiscInfo.FaClyMisc.Length == 0) {
          calib.Fa_Cly_Misc miscCly = new calib.Fa_Cly_Misc();
          miscCly.Cust_Id = pOpts.CustId;
          miscCly.Year_CN = pOpts.YearCN;
          miscCly.Co_Name = pOpts.CustNm;
          exe.Insert(new object[] { miscCly });
        }
        calib.FaMstAccInfo lMstInfo = FaMstAccRetrieve(exe);
        // Classify runs on the retrieved masters before each group's GroupAccounts is read below.
        lMstInfo.Classify();
        foreach (calib.Fa_Mst_Group lGroup in lMstInfo.MstGrpMn) {
          calib.Fa_Cly_Group lClyGroup = new cs_Fa.Library0708.Fa_Cly_Group(lGroup, pOpts);
          // The generated group id is passed to every client account built from this group,
          // linking the accounts to the new client group.
          long lFa_Grp_Id = exe.InsertAutoIncrement(lClyGroup);
          sLogger.Debug("group master has accounts: " + lGroup.GroupAccounts.Length);
          foreach (calib.Fa_Mst_Acc lMstAcc in lGroup.GroupAccounts) {
            // An account is copied when CreateAll is set, or its type is 1, 2 or 3, or its code is
            // 2. All other master accounts are skipped.
            if (pOpts.CreateAll || lMstAcc.Acc_Type == 1 || lMstAcc.Acc_Type == 3 ||
              lMstAcc.Acc_Type == 2 || lMstAcc.Acc_Code == 2) {
              calib.Fa_Cly_Acc lClyAcc = new cs_Fa.Library0708.Fa_Cly_Acc(lMstAcc, pOpts, lFa_Grp_Id);
              // Inserts to obtain the generated code, then writes that code back with an update.
              // Unlike the quick save, only Acc_Code is set here.
              long lAcc_Code = exe.InsertAutoIncrement(lClyAcc);
              lClyAcc.Acc_Code = lAcc_Code;
              exe.Update(new object[] { lClyAcc });
            }
          }
        }
      }
      else {
        // Takes the first office row for the customer. If none exists, indexing [0] throws and no
        // year-2 rows are created.
        ctaxlib.Mst_Cly_Off lOff = ((ctaxlib.Mst_Cly_Off[])FindByCustId(exe, typeof(ctaxlib.Mst_Cly_Off), pOpts.CustId))[0];
        // True when the office Status is found within the literal "LTO". This flag chooses which
        // accounts absorb the current-year profit below.
        bool lIsCreditProfDefd = ("LTO".IndexOf(lOff.Status) != -1 ? true : false);
        calib.FaMiscInfo lClyMiscInfo = this.FaMiscRetrieve(exe, pOpts.CustId, pOpts.YearCN);
        if (lClyMiscInfo.FaClyMisc.Length == 0) {
          calib.Fa_Cly_Misc miscCly = new calib.Fa_Cly_Misc();
          miscCly.Cust_Id = pOpts.CustId;
          miscCly.Year_CN = pOpts.YearCN;
          miscCly.Co_Name = pOpts.CustNm;
          exe.Insert(new object[] { miscCly });
        }
        // The helper is always built from year-1 misc and transaction data, whatever YearCN the
        // options hold.
        calib.FaHelper FaHelpLcy = new cs_Fa.Library0708.FaHelper(1,
          FaMiscRetrieve(exe, pOpts.CustId, 1),
          FaTranRetrieve(exe, pOpts.CustId, 1));
        //for each a/c map the closing blnc of prev to open blnc of curr
        foreach (calib.Fa_Cly_Group lGroup in FaHelpLcy.FaClyGroups) {
          // Resetting the id and setting Year_CN to 2 makes the year-1 group insert as a new
          // year-2 row. Year 2 is written whatever pOpts.YearCN holds.
          lGroup.Fa_Grp_Id = -1;
          lGroup.Year_CN = 2;
          long lFa_Grp_Id = exe.InsertAutoIncrement(lGroup);
          foreach (calib.Fa_Cly_Acc lCly_Acc in lGroup.FaClyAccColl) {
            // Each account is likewise turned into a new row and relinked to the newly inserted
            // group id.
            lCly_Acc.Acc_Code = -1;
            lCly_Acc.Fa_Grp_Id = lFa_Grp_Id;
            lCly_Acc.Year_CN = 2;
            // In categories 1 and 2, the closing balance becomes the opening balance less profit.
            // For example, with closing 10000 and CurrYrProfit 4000: a type-1 account with
            // Profit_Ratio 25 and the flag false opens at 9000, and a type-11 account with the
            // flag true opens at 6000. Any other type keeps 10000.
            if (lGroup.Grp_Catgory == 1 || lGroup.Grp_Catgory == 2) {
              double lOpngBalByRatio = lCly_Acc.ClosingBalance;
              if (lIsCreditProfDefd == false && lCly_Acc.Acc_Type == 1)
                lOpngBalByRatio = lOpngBalByRatio - FaHelpLcy.CurrYrProfit * lCly_Acc.Profit_Ratio / 100;
              else {
                if (lIsCreditProfDefd == true && lCly_Acc.Acc_Type == 11)
                  lOpngBalByRatio = lOpngBalByRatio - FaHelpLcy.CurrYrProfit;
              }
              lCly_Acc.Opng_Bal = lOpngBalByRatio;
              lCly_Acc.Prvs_Bal = lOpngBalByRatio;
            }
            else {
              // Accounts in other categories open at zero, and the year-1 closing balance is kept
              // only in Prvs_Bal.
              lCly_Acc.Opng_Bal = 0.0;
              lCly_Acc.Prvs_Bal = lCly_Acc.ClosingBalance;
            }
            // Same insert-then-update step as the year-1 branch, so the row stores its generated
            // Acc_Code.
            long lAcc_Code = exe.InsertAutoIncrement(lCly_Acc);
            lCly_Acc.Acc_Code = lAcc_Code;
            exe.Update(new object[] { lCly_Acc });
          }
        }
      }
      // Both branches reach this commit. Rows inserted above belong to this executor until it
      // runs.
      exe.Commit();
    }
    public calib.FaMiscInfo FaMiscRetrieve(long pSessionKey, long pCustId, int pYear_CN) {
      SetupInfoExecutorSessCustMode<calib.FaMiscInfo> setup = new SetupInfoExecutorSessCustMode<calib.FaMiscInfo>(pSessionKey, mSsnMgr,
        "Retrieve", pCustId, pYear_CN, new InfoDlgCustMode<calib.FaMiscInfo>(FaMiscRetrieve));
      sLogger.Debug("retrieving Misc");
      setup.Execute();
      sLogger.Debug("retrieved Misc");
      return setup.Info;
    }
    /// <summary>
    /// Same customer-and-year filter as the client group and account retrievals, applied to the
    /// misc table.
    /// </summary>
    private calib.FaMiscInfo FaMiscRetrieve(iExecutor pExe, long pCustId, int pYear_CN) {
      calib.FaMiscInfo lInfo = new cs_Fa.Library0708.FaMiscInfo();
      iTable lTable = pExe.GetTable(typeof(calib.Fa_Cly_Misc));
      iSelect lSelect = GetFindByCustIdSelector(pExe, typeof(calib.Fa_Cly_Misc), pCustId);
      lSelect.Conditions.Add(new Condition(lTable.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
      lInfo.FaClyMisc = (cs_Fa.Library0708.Fa_Cly_Misc[])(pExe.ExecuteSelect(lSelect));
      return lInfo;
    }
    public void FaMiscSave(long pSessionKey, long pCustId, calib.FaMiscInfo pInfo) {
      SetupVoidExecutorSessCustInfo<calib.FaMiscInfo> setup = new SetupVoidExecutorSessCustInfo<calib.FaMiscInfo>
        (pSessionKey, mSsnMgr, "Save", pCustId, pInfo, new DlgCustInfo<calib.FaMiscInfo>(FaMiscSave));
      sLogger.Debug("saving Misc");
      setup.Execute();
      sLogger.Debug("saving Misc complete");
    }
    /// <summary>
    /// Only the first misc row's Year_CN decides between insert and update, and the whole array
    /// then takes that one path. An empty FaClyMisc array throws at the [0] index.
    /// </summary>
    private void FaMiscSave(iExecutor exe, long pCustId, calib.FaMiscInfo pInfo) {
      calib.Fa_Cly_Misc lClyMisc = pInfo.FaClyMisc[0];
      iTable lTable = exe.GetTable(typeof(calib.Fa_Cly_Misc));
      iSelect lSelect = GetFindByCustIdSelector(exe, typeof(calib.Fa_Cly_Misc), pCustId);
      AddCondition(lSelect.Conditions, lTable, "Year_CN", ConditionalOperator.Equal, lClyMisc.Year_CN);
      calib.Fa_Cly_Misc[] lInfo = (calib.Fa_Cly_Misc[])exe.ExecuteSelect(lSelect);
      if (lInfo.Length == 0)
        exe.Insert(pInfo.FaClyMisc);
      else
        exe.Update(pInfo.FaClyMisc);
    }

    /// <summary>
    /// Follows the customer-scoped void pattern, passing pCustId and pInfo through to the private
    /// delete overload.
    /// </summary>
    public void FaMiscDelete(long pSessionKey, long pCustId, calib.FaMiscInfo pInfo) {
      SetupVoidExecutorSessCustInfo<calib.FaMiscInfo> setup = new SetupVoidExecutorSessCustInfo<calib.FaMiscInfo>(pSessionKey, mSsnMgr,
        "Delete", pCustId, pInfo, new DlgCustInfo<calib.FaMiscInfo>(FaMiscDelete));
      sLogger.Debug("Deleting Fa Cly Misc");
      setup.Execute();
      sLogger.Debug("Deleted Fa Cly Misc");
    }
    #endregion
  }
}
