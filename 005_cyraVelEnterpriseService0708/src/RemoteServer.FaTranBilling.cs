/*
 * Serves remote calls for fixed-asset transactions and depreciation scoped to a customer and year,
 * for the billing company, category and particular masters, and for bills. Most public methods
 * pass the session key, mSsnMgr, an action label and their arguments to a Setup* helper bound to a
 * same-named private overload that takes an iExecutor, call Execute, and then read Info or
 * mReturnValue. The executor overloads do the database work through selectors, deletors and
 * Insert, Update and Delete calls. Retrieves filter by customer id and Year_CN or by company and
 * year, saves usually delete the passed rows and insert them again, and renumbering reuses the
 * transaction retrieve.
 */
namespace cyraVel.EnterpriseService0708
{
    using abstraction.tattva.sql;
    using cs_Fa.Library0708;
    using cyraVel.Library0708;
    using sellaVex.Library;
    using log4net;
    using log4net.Config;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Tcp;
    using cyraVel.Common0708;
    using cyraVel.Migrate0708;

    internal partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer, iEnterpriseRemoteBillingServer, iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer
    {
        /// <summary>
        /// For each miscellaneous record, deletes the transaction mains that share that record's
        /// Cust_Id and Year_CN, then deletes the record itself. The table is fetched on every pass
        /// so the Year_CN condition refers to the same table as the deletor. With an empty
        /// FaClyMisc nothing is deleted.
        /// </summary>
        private void FaMiscDelete(iExecutor exe, long pCustId, FaMiscInfo pInfo)
        {
            iTable inTbl;
            iDelete dltr;
            foreach (Fa_Cly_Misc tMisc in pInfo.FaClyMisc)
            {
                inTbl = exe.GetTable(typeof(Fa_Cly_Tran_Mn));
                dltr = GetDeleteByCustIdDeletor(exe, typeof(Fa_Cly_Tran_Mn), tMisc.Cust_Id);
                AddCondition(dltr.Conditions, inTbl, "Year_CN", ConditionalOperator.Equal, tMisc.Year_CN);
                exe.ExecuteInsUpdDel(dltr);
                exe.Delete(new object[] { tMisc });
            }
        }

        public TranInfo FaTranRetrieve(long pSessionKey, long pCustId, int pYear_CN)
        {
            // The year travels as the setup's extra argument and reaches the private overload.
            // Info holds the retrieved TranInfo only after Execute has run.
            SetupInfoExecutorSessCustMode<TranInfo> xSetup = new SetupInfoExecutorSessCustMode<TranInfo>(pSessionKey, mSsnMgr, "Retrieve", pCustId, pYear_CN, FaTranRetrieve);
            sLogger.Debug("retrieving Transactions");
            xSetup.Execute();
            sLogger.Debug("retrieved Transactions");
            return xSetup.Info;
        }

        /// <summary>
        /// Builds one TranInfo from four selects restricted to the customer and year: transaction
        /// mains, other items, accounts and groups. It then adds the narration master and the
        /// particular notes. Other items are passed through SetOtherItems rather than assigned to a
        /// field.
        /// </summary>
        private TranInfo FaTranRetrieve(iExecutor exe, long pCustId, int pYear_CN)
        {
            TranInfo xTranInfo = new TranInfo();
            iTable inTbl;
            iSelect selr;

            inTbl = exe.GetTable(typeof(Fa_Cly_Tran_Mn));
            // The selector starts with a customer-id filter, and the added Year_CN condition
            // narrows it to one year. Each of the queries below follows the same pattern.
            selr = GetFindByCustIdSelector(exe, typeof(Fa_Cly_Tran_Mn), pCustId);
            selr.Conditions.Add(new Condition(inTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
            xTranInfo.TranMns = (Fa_Cly_Tran_Mn[])exe.ExecuteSelect(selr);

            inTbl = exe.GetTable(typeof(Fa_Cly_Tran_Othr));
            selr = GetFindByCustIdSelector(exe, typeof(Fa_Cly_Tran_Othr), pCustId);
            selr.Conditions.Add(new Condition(inTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
            xTranInfo.SetOtherItems((Fa_Cly_Tran_Othr[])exe.ExecuteSelect(selr));

            inTbl = exe.GetTable(typeof(Fa_Cly_Acc));
            selr = GetFindByCustIdSelector(exe, typeof(Fa_Cly_Acc), pCustId);
            selr.Conditions.Add(new Condition(inTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
            xTranInfo.MstClyAcc = (Fa_Cly_Acc[])exe.ExecuteSelect(selr);

            inTbl = exe.GetTable(typeof(Fa_Cly_Group));
            selr = GetFindByCustIdSelector(exe, typeof(Fa_Cly_Group), pCustId);
            selr.Conditions.Add(new Condition(inTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
            xTranInfo.MstClyGrp = (Fa_Cly_Group[])exe.ExecuteSelect(selr);

            // No condition is added here, so every narration row is returned, whatever the
            // customer or year.
            xTranInfo.MstNrrtn = (Fa_Mst_Nrrtn[])exe.ExecuteSelect(typeof(Fa_Mst_Nrrtn));

            xTranInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 1 });

            return xTranInfo;
        }

        public void FaTranSave(long pSessionKey, long pCustId, TranInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<TranInfo> xSetup = new SetupVoidExecutorSessCustInfo<TranInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, FaTranSave);
            sLogger.Debug("saving Transactions");
            xSetup.Execute();
            sLogger.Debug("saving Transactions complete");
        }

        /// <summary>
        /// Deletes the passed mains first and then re-inserts them in one Insert call. Each main is
        /// placed in the list just before its own OtherItems, so a main always precedes its items.
        /// An empty TranMns leads to Delete and Insert calls with empty arrays.
        /// </summary>
        private void FaTranSave(iExecutor exe, long pCustId, TranInfo pInfo)
        {
            exe.Delete(pInfo.TranMns);
            List<object> others = new List<object>();

            foreach (Fa_Cly_Tran_Mn mn in pInfo.TranMns)
            {
                others.Add(mn);
                others.AddRange(mn.OtherItems);
            }

            exe.Insert(others.ToArray());
        }

        public void FaTranDelete(long pSessionKey, long pCustId, TranInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<TranInfo> xSetup = new SetupVoidExecutorSessCustInfo<TranInfo>(pSessionKey, mSsnMgr, "Delete", pCustId, pInfo, FaTranDelete);
            sLogger.Debug("deleting Transaction");
            xSetup.Execute();
            sLogger.Debug("deleted Transaction");
        }

        /// <summary>
        /// Only the mains in pInfo are passed to Delete. Other items are not listed here.
        /// </summary>
        private void FaTranDelete(iExecutor exe, long pCustId, TranInfo pInfo)
        {
            exe.Delete(pInfo.TranMns);
        }

        public void FaTranRenumber(long pSessionKey, long pCustId, int pYear_CN)
        {
            // The year is passed as the setup's int info value. Unlike its neighbours, this method
            // does no debug logging.
            SetupVoidExecutorSessCustInfo<int> xSetup = new SetupVoidExecutorSessCustInfo<int>(pSessionKey, mSsnMgr, "tran renumbering", pCustId, pYear_CN, FaTranRenumber);
            xSetup.Execute();
        }

        /// <summary>
        /// Renumbers the vouchers of one customer and year in date order, in two passes of Update
        /// calls. Each call gets the before and after state of a row. Example: with a current
        /// maximum of 40 and three transactions, the first pass sets them to 41, 42 and 43 in date
        /// order, and the second pass sets them to 1, 2 and 3. Because the first pass moves every
        /// row above the existing maximum, the second pass never assigns a number another row still
        /// holds.
        /// </summary>
        public void FaTranRenumber(iExecutor exe, long pCustId, int pYearCN)
        {
            TranInfo xTranInfo = this.FaTranRetrieve(exe, pCustId, pYearCN);
            FaClyTransColl xSorted = new FaClyTransColl(xTranInfo.TranMns);

            xSorted.SortByDate();

            FaClyTransColl xModified = new FaClyTransColl();
            // The clones keep the before state, held in xSorted, and the after state, held in
            // xModified, as separate objects, with the same index pointing to the same transaction
            // in both.
            UtilsGeneral.CopyArrayItemClonesToList(xModified, xSorted.ToArray());

            Type xType = typeof(Fa_Cly_Tran_Mn);

            // The temporary numbers start just above the largest voucher number among the
            // retrieved rows.
            int lVchrNo = xSorted.MaxVoucherNo;

            for (int nCtr = 0; nCtr < xSorted.Count; nCtr++)
            {
                Fa_Cly_Tran_Mn xOldTran = xSorted[nCtr];
                Fa_Cly_Tran_Mn xNewTran = xModified[nCtr];

                xNewTran.Vchr_No = ++lVchrNo;
                exe.Update(xType, xOldTran, xNewTran);
            }

            int lCtr = 0;
            for (int nCtr = 0; nCtr < xSorted.Count; nCtr++)
            {
                Fa_Cly_Tran_Mn xOldTran = xSorted[nCtr];
                Fa_Cly_Tran_Mn xNewTran = xModified[nCtr];

                // The roles are reversed here: the clone, which now carries the temporary number,
                // is the before state, and the original object receives the final number starting
                // at 1.
                xOldTran.Vchr_No = ++lCtr;
                exe.Update(xType, xNewTran, xOldTran);
            }
        }

        public DprctnInfo FaDprnRetrieve(long pSessionKey, long pCustId, int pYear_CN)
        {
            SetupInfoExecutorSessCustMode<DprctnInfo> xSetup = new SetupInfoExecutorSessCustMode<DprctnInfo>(pSessionKey, mSsnMgr, "Retrieve", pCustId, pYear_CN, FaDprnRetrieve);
            sLogger.Debug("retrieving Dprctn.");
            xSetup.Execute();
            sLogger.Debug("retrieved Dprctn.");
            return xSetup.Info;
        }

        /// <summary>
        /// Fills DprctnInfo for one customer and year with depreciation mains, qualifying accounts,
        /// groups and miscellaneous records.
        /// </summary>
        private DprctnInfo FaDprnRetrieve(iExecutor exe, long pCustId, int pYear_CN)
        {
            DprctnInfo xDprInfo = new DprctnInfo();

            iTable inTbl;
            iSelect selr;

            inTbl = exe.GetTable(typeof(Fa_Cly_DprMn));
            selr = GetFindByCustIdSelector(exe, typeof(Fa_Cly_DprMn), pCustId);
            selr.Conditions.Add(new Condition(inTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
            xDprInfo.DprMns = (Fa_Cly_DprMn[])exe.ExecuteSelect(selr);

            inTbl = exe.GetTable(typeof(Fa_Cly_Acc));
            selr = GetFindByCustIdSelector(exe, typeof(Fa_Cly_Acc), pCustId);
            // The group table is added to the account query so that accounts can be filtered by a
            // column of their group.
            iTable acc_fld = exe.GetTable(typeof(Fa_Cly_Group));
            selr.Tables.Add(acc_fld);
            selr.Conditions.Add(new Join(acc_fld.TableColumns["Fa_Grp_Id"], ConditionalOperator.Equal, inTbl.TableColumns["Fa_Grp_Id"]));
            // Together with the join on Fa_Grp_Id, this keeps only accounts whose group has
            // Grp_Catgory equal to 2. The group table itself gets no customer or year condition in
            // this query.
            selr.Conditions.Add(new Condition(acc_fld.TableColumns["Grp_Catgory"], ConditionalOperator.Equal, 2));
            selr.Conditions.Add(new Condition(inTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
            xDprInfo.MstClyAcc = (Fa_Cly_Acc[])exe.ExecuteSelect(selr);

            inTbl = exe.GetTable(typeof(Fa_Cly_Group));
            selr = GetFindByCustIdSelector(exe, typeof(Fa_Cly_Group), pCustId);
            selr.Conditions.Add(new Condition(inTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
            xDprInfo.MstClyGrp = (Fa_Cly_Group[])exe.ExecuteSelect(selr);

            inTbl = exe.GetTable(typeof(Fa_Cly_Misc));
            selr = GetFindByCustIdSelector(exe, typeof(Fa_Cly_Misc), pCustId);
            selr.Conditions.Add(new Condition(inTbl.TableColumns["Year_CN"], ConditionalOperator.Equal, new Literal(pYear_CN)));
            xDprInfo.FaClyMisc = (Fa_Cly_Misc[])exe.ExecuteSelect(selr);

            return xDprInfo;
        }

        public void FaDprnSave(long pSessionKey, long pCustId, DprctnInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<DprctnInfo> xSetup = new SetupVoidExecutorSessCustInfo<DprctnInfo>(pSessionKey, mSsnMgr, "Save", pCustId, pInfo, FaDprnSave);
            sLogger.Debug("saving Dprctn.");
            xSetup.Execute();
            sLogger.Debug("saving Dprctn. complete");
        }

        /// <summary>
        /// Deletes the passed depreciation mains and then inserts them again. Unlike the
        /// transaction save, no child items are added to the insert list.
        /// </summary>
        private void FaDprnSave(iExecutor exe, long pCustId, DprctnInfo pInfo)
        {
            exe.Delete(pInfo.DprMns);
            List<object> others = new List<object>();

            foreach (Fa_Cly_DprMn mn in pInfo.DprMns)
            {
                others.Add(mn);
            }

            exe.Insert(others.ToArray());
        }

        public void FaDprnDelete(long pSessionKey, long pCustId, DprctnInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<DprctnInfo> xSetup = new SetupVoidExecutorSessCustInfo<DprctnInfo>(pSessionKey, mSsnMgr, "Delete", pCustId, pInfo, FaDprnDelete);
            sLogger.Debug("deleting Dprctn.");
            xSetup.Execute();
            sLogger.Debug("deleted Dprctn.");
        }

        private void FaDprnDelete(iExecutor exe, long pCustId, DprctnInfo pInfo)
        {
            exe.Delete(pInfo.DprMns);
        }

        public MstBylCoInfo MstBylCoRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<MstBylCoInfo> xSetup = new SetupInfoExecutorSess<MstBylCoInfo>(pSessionKey, mSsnMgr, "retrieve", MstBylCoRetrieve);
            xSetup.Execute();
            return xSetup.Info;
        }

        public MstBylCoInfo MstBylCoRetrieve(iExecutor exe)
        {
            MstBylCoInfo xBkng = new MstBylCoInfo();
            // All company rows are selected with no filter and handed to SetCos rather than
            // assigned directly.
            xBkng.SetCos((Mst_Byl_Co[])exe.ExecuteSelect(typeof(Mst_Byl_Co)));
            return xBkng;
        }

        public void MstBylCoSave(long pSessionKey, MstBylCoInfo pInfo)
        {
            SetupVoidExecutorSessInfo<MstBylCoInfo> xSetup = new SetupVoidExecutorSessInfo<MstBylCoInfo>(pSessionKey, mSsnMgr, "Save", pInfo, MstBylCoSave);
            sLogger.Debug("saving Mst.Bill Co.");
            xSetup.Execute();
            sLogger.Debug("saving Mst.Bill Co. complete");
        }

        /// <summary>
        /// Splits the companies by Co_Ctr. A value of -1 sends a row to Insert, and any other value
        /// sends it to Update. Example: counters {-1, 5, -1} give two inserts and one update.
        /// Insert runs before Update, even when either list is empty.
        /// </summary>
        public void MstBylCoSave(iExecutor exe, MstBylCoInfo pInfo)
        {
            List<object> othersInsert = new List<object>();
            List<object> othersUpdate = new List<object>();

            foreach (Mst_Byl_Co xMst in pInfo.MstCo)
            {
                if (xMst.Co_Ctr == -1)
                {
                    othersInsert.Add(xMst);
                }
                else
                {
                    othersUpdate.Add(xMst);
                }
            }

            exe.Insert(othersInsert.ToArray());
            exe.Update(othersUpdate.ToArray());
        }

        public void MstBylCoDelete(long pSessionKey, MstBylCoInfo pInfo)
        {
            SetupVoidExecutorSessInfo<MstBylCoInfo> xSetup = new SetupVoidExecutorSessInfo<MstBylCoInfo>(pSessionKey, mSsnMgr, "Delete", pInfo, MstBylCoDelete);
            sLogger.Debug("deleting Mst.Co.");
            xSetup.Execute();
            sLogger.Debug("deleted Mst.Co.");
        }

        private void MstBylCoDelete(iExecutor exe, MstBylCoInfo pInfo)
        {
            exe.Delete(pInfo.MstCo);
        }

        public MstCategInfo MstBylCatgryRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<MstCategInfo> xSetup = new SetupInfoExecutorSess<MstCategInfo>(pSessionKey, mSsnMgr, "Retrieve", MstBylCatgryRetrieve);
            sLogger.Debug("retrieving Mst Category ");
            xSetup.Execute();
            // Reads Info only after Execute, and dereferences MstCtgMn to log how many categories
            // were returned.
            sLogger.Debug("retrieved Mst Category: " + xSetup.Info.MstCtgMn.Length);
            return xSetup.Info;
        }

        private MstCategInfo MstBylCatgryRetrieve(iExecutor exe)
        {
            MstCategInfo xBkng = new MstCategInfo();
            xBkng.MstCtgMn = (Mst_Byl_Catgory[])exe.ExecuteSelect(typeof(Mst_Byl_Catgory));
            return xBkng;
        }

        public void MstBylCatgrySave(long pSessionKey, MstCategInfo pInfo)
        {
            SetupVoidExecutorSessInfo<MstCategInfo> xSetup = new SetupVoidExecutorSessInfo<MstCategInfo>(pSessionKey, mSsnMgr, "Save", pInfo, MstBylCatgrySave);
            sLogger.Debug("saving Mst Category");
            xSetup.Execute();
            sLogger.Debug("saving Mst Category complete");
        }

        /// <summary>
        /// The deletor runs with no conditions added, and then the passed array is inserted, so the
        /// stored categories are replaced by pInfo.MstCtgMn.
        /// </summary>
        private void MstBylCatgrySave(iExecutor exe, MstCategInfo pInfo)
        {
            iDelete dltr = exe.GetDeletor(typeof(Mst_Byl_Catgory));
            exe.ExecuteInsUpdDel(dltr);
            exe.Insert(pInfo.MstCtgMn);
        }

        public MstBParticInfo MstBylParticRetrieve(long pSessionKey)
        {
            SetupInfoExecutorSess<MstBParticInfo> xSetup = new SetupInfoExecutorSess<MstBParticInfo>(pSessionKey, mSsnMgr, "Retrieve", MstBylParticRetrieve);
            sLogger.Debug("retrieving Mst Bill Partic ");
            xSetup.Execute();
            sLogger.Debug("retrieved Mst Bill Partic ");
            return xSetup.Info;
        }

        /// <summary>
        /// Returns particulars sorted by the Ctr column, together with every category row.
        /// </summary>
        private MstBParticInfo MstBylParticRetrieve(iExecutor exe)
        {
            MstBParticInfo xBilgP = new MstBParticInfo();
            iTable ctrtbl = exe.GetTable(typeof(Mst_Byl_Partic));
            iSelect selr = exe.GetSelector(typeof(Mst_Byl_Partic));
            selr.Sort.Add(ctrtbl.TableColumns["Ctr"]);
            xBilgP.MstParticMn = (Mst_Byl_Partic[])exe.ExecuteSelect(selr);
            xBilgP.MstCtgMn = (Mst_Byl_Catgory[])exe.ExecuteSelect(typeof(Mst_Byl_Catgory));
            return xBilgP;
        }

        public void MstBylParticSave(long pSessionKey, MstBParticInfo pInfo)
        {
            SetupVoidExecutorSessInfo<MstBParticInfo> xSetup = new SetupVoidExecutorSessInfo<MstBParticInfo>(pSessionKey, mSsnMgr, "Save", pInfo, MstBylParticSave);
            sLogger.Debug("saving Mst Bill Partic");
            xSetup.Execute();
            sLogger.Debug("saving Mst Bill Partic complete");
        }

        /// <summary>
        /// Like the category save, this runs an unconditioned deletor for the particulars and then
        /// inserts the passed array.
        /// </summary>
        private void MstBylParticSave(iExecutor exe, MstBParticInfo pInfo)
        {
            iDelete dltr = exe.GetDeletor(typeof(Mst_Byl_Partic));
            exe.ExecuteInsUpdDel(dltr);
            exe.Insert(pInfo.MstParticMn);
        }

        public void BillDelete(long pSessionKey, Bill_Mn pCurrentBill)
        {
            SetupVoidExecutorSessInfo<Bill_Mn> xSetup = new SetupVoidExecutorSessInfo<Bill_Mn>(pSessionKey, mSsnMgr, "delete bill", pCurrentBill, BillDelete);
            xSetup.Execute();
        }

        /// <summary>
        /// Only the single bill main is passed to Delete.
        /// </summary>
        private void BillDelete(iExecutor exe, Bill_Mn pCurrentBill)
        {
            exe.Delete(new object[] { pCurrentBill });
        }

        public BillInfo BillRetrieve(long pSessionKey, long pCoCtr, int pYear)
        {
            SetupInfoExecutorInfoInfo<BillInfo, long, int> xSetup = new SetupInfoExecutorInfoInfo<BillInfo, long, int>(pSessionKey, mSsnMgr, "Retrieve", pCoCtr, pYear, BillRetrieve);
            sLogger.Debug("retrieving Billing info for billno : ");
            xSetup.Execute();
            sLogger.Debug("Billing Info retrieved for billno: ");
            return xSetup.Info;
        }

        /// <summary>
        /// A company counter of -1 or a year of 0 skips that filter. For example, BillRetrieve(key,
        /// -1, 0) returns bills of all companies and years, while (key, 7, 2020) adds both
        /// conditions. AddNonExistantCustIdCondition is applied to the main query only, not to the
        /// Bill_Othr query below.
        /// </summary>
        private BillInfo BillRetrieve(iExecutor exe, long pCoCtr, int pYear)
        {
            BillInfo xBook = new BillInfo();
            iSelect selr = exe.GetSelector(typeof(Bill_Mn));
            iTable inTbl = exe.GetTable(typeof(Bill_Mn));
            if (pCoCtr != -1)
                AddCondition(selr.Conditions, inTbl, "Co_Ctr", ConditionalOperator.Equal, pCoCtr);

            if (pYear != 0)
                AddCondition(selr.Conditions, inTbl, "Bl_Fin_Yr", ConditionalOperator.Equal, pYear);

            AddNonExistantCustIdCondition(exe, selr, inTbl);
            xBook.BylMn = (Bill_Mn[])exe.ExecuteSelect(selr);

            selr = exe.GetSelector(typeof(Bill_Othr));
            inTbl = exe.GetTable(typeof(Bill_Othr));
            if (pCoCtr != -1)
                AddCondition(selr.Conditions, inTbl, "Co_Ctr", ConditionalOperator.Equal, pCoCtr);

            if (pYear != 0)
                AddCondition(selr.Conditions, inTbl, "Bl_Fin_Yr", ConditionalOperator.Equal, pYear);

            // Bill items get the same company and year filters as the mains and are passed through
            // SetBylItems.
            xBook.SetBylItems((Bill_Othr[])exe.ExecuteSelect(selr));
            // The company and particular masters are selected without filters.
            xBook.MasterBillCo = (Mst_Byl_Co[])exe.ExecuteSelect(typeof(Mst_Byl_Co));
            xBook.MasterBillPartic = (Mst_Byl_Partic[])exe.ExecuteSelect(typeof(Mst_Byl_Partic));

            return xBook;
        }

        public void BillSave(long pSessionKey, BillInfo pInfo)
        {
            SetupVoidExecutorSessInfo<BillInfo> xSetup = new SetupVoidExecutorSessInfo<BillInfo>(pSessionKey, mSsnMgr, "Save", pInfo, BillSave);
            sLogger.Debug("saving Bill");
            xSetup.Execute();
            sLogger.Debug("saving Bill complete");
        }

        /// <summary>
        /// Deletes every passed bill main, then inserts each main followed by its own OtherItems in
        /// a single call. For example, one bill with two items produces a delete of one row and an
        /// insert of three objects in that order.
        /// </summary>
        private void BillSave(iExecutor exe, BillInfo pInfo)
        {
            List<object> others = new List<object>();
            List<object> dltOthers = new List<object>();

            foreach (Bill_Mn mn in pInfo.BylMn)
            {
                dltOthers.Add(mn);
                others.Add(mn);
                others.AddRange(mn.OtherItems);
            }

            exe.Delete(dltOthers.ToArray());
            exe.Insert<object>(others.ToArray());
        }

        public int BillMaxBillNo(long pSessionKey, MaxBillNoOpts pOptions)
        {
            // The setup carries the options to the executor overload, and the result is read from
            // mReturnValue after Execute.
            SetupReturnExeParam<int, MaxBillNoOpts> xSetup = new SetupReturnExeParam<int, MaxBillNoOpts>(pSessionKey, mSsnMgr, "0 bill max no", pOptions, BillMaxBillNo);
            xSetup.Execute();
            return xSetup.mReturnValue;
        }
    }
}
