/*
 * Serves receipts, bill and receipt numbering, bill/receipt adjustments and bulk migration data to
 * remote clients, and sets the remoting lease of the server object. Each public method packs its
 * arguments, the session key with mSsnMgr where there is one, and a delegate to a private overload
 * of the same name into a Setup* object, and returns what that object holds after Execute. The
 * private overloads take an iExecutor and build iSelect or iDelete objects from GetTable,
 * GetSelector, GetDeletor and AddCondition before running them through the executor. A selector
 * built with a null type is assembled column by column and its result is cast to DataTable, while
 * a typed selector's result is cast to an array of that entity. ExecuteSelect is the one method
 * that checks the session itself, under a lock on mSsnMgr.
 */
using System;
using System.Collections.Generic;

using System.Data;
using abstraction.tattva.sql;
using cyraVel.Library0708;
using cyraVel.Common0708;

using cs_Fa.Library0708;
using sellaVex.Library;

namespace cyraVel.EnterpriseService0708
{
	partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer, iEnterpriseRemoteBillingServer, iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer
	{
		#region Constructor

        /// <summary>
        /// Creates the session manager with this server passed in; every session-checked method
        /// below hands mSsnMgr on, so it must exist before any remote call arrives.
        /// </summary>
        public RemoteServer()
        {
            mSsnMgr = new SessionManager(this);
        }

		#endregion

		#region Server method implementations

		#region Issue:03 : Instatiating the server in the constructor so that the Lease time can be determined by this object itself
        /// <summary>
        /// Holds the instance from Server.Instance, set during construction, so the lease code
        /// below can read its license data.
        /// </summary>
        private Server Server = Server.Instance;
	    /// <summary>
	    /// Lease settings can only be changed while the lease is still in the Initial state, which
	    /// is why they are set only then; later calls return the existing lease unchanged.
	    /// </summary>
	    public override object InitializeLifetimeService()
        {
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                // Logs two flags, each true when something is missing: the first when Server is
                // null, the second when LicenseData is null. Both are then dereferenced on the
                // next line.
                sLogger.Debug("server[" + (null == this.Server) + "] License Data[" + (this.Server != null && this.Server.LicenseData == null) + "]");
                if (this.Server.LicenseData.Valid)
                {
                    // With a valid license a zero initial lease time gives the remote object an
                    // unlimited lifetime.
                    lease.InitialLeaseTime = TimeSpan.Zero;
                }
                else
                {
                    // Without a valid license the object lives 75 minutes, and each call extends
                    // the remaining time to at least 30 minutes.
                    lease.InitialLeaseTime = TimeSpan.FromMinutes(75);
                    lease.RenewOnCallTime = TimeSpan.FromMinutes(30);
                }
            }
            return lease;
        }
		#endregion

		#region Execute Select

		/// <summary>
		/// Runs the raw query text only for a valid session and returns the filled table; an
		/// invalid key raises InvalidSessionException and the query never runs.
		/// </summary>
		public  DataTable ExecuteSelect(long pSessionKey, string pQuery)
		{
			bool lIsValidSession=true;
			// The validity check is taken under a lock on the session manager, so it is serialized
			// with any other code that locks the same object.
			lock (mSsnMgr)
			{
				lIsValidSession= mSsnMgr.isSessionValid(pSessionKey);
			}

			if (lIsValidSession)
			{
				// ExecutorSelect runs pQuery itself, outside the lock, and exposes the rows as
				// mTable.
				ExecutorSelect select = new ExecutorSelect(pQuery);
					select.Execute();
					return select.mTable;
			}
			else throw new InvalidSessionException();
		}

		#endregion

		#endregion

		#region Last Year Info

        /// <summary>
        /// Needs no session key. pInfo is both the parameter and the result type, and the work is
        /// done by the LastYrRetrieve overload bound into the delegate.
        /// </summary>
        public LastYrInfo LastYrRetrieve(LastYrInfo pInfo)
        {
            SetupExeNoSsn<LastYrInfo, LastYrInfo> options = new SetupExeNoSsn<LastYrInfo, LastYrInfo>(
                pInfo, new ReturnDlgParam<LastYrInfo, LastYrInfo>(LastYrRetrieve));
            options.Execute();
            sLogger.Debug("Last Yr Info retrieved for : " + pInfo.CustCd_Old);
            return  options.mReturnValue;
        }
		#endregion

        #region MaxBillNo

        /// <summary>
        /// Returns the highest Bl_No for the company counter, financial year and serial in
        /// pOptions. Bills numbered 1, 2 and 5 give 5; with no matching bill MAX yields a single
        /// null row and the method returns 0.
        /// </summary>
        private int BillMaxBillNo(iExecutor exe, MaxBillNoOpts pOptions)
        {
            int ret = 0;
            iTable lTableBill = exe.GetTable(typeof(Bill_Mn));
            iColumn lColBillNo = lTableBill.TableColumns["Bl_No"];
            iColumn lColSerial = lTableBill.TableColumns["Bl_Srl"];
            iSelect lSelect = exe.GetSelector(null);

            lSelect.Tables.Add(lTableBill);
            lSelect.Columns.Add(new FnMax(lColBillNo));

            AddCondition(lSelect.Conditions, lTableBill, "Co_Ctr", ConditionalOperator.Equal, pOptions.mCoCtr);
            AddCondition(lSelect.Conditions, lTableBill, "Bl_Fin_Yr", ConditionalOperator.Equal, pOptions.mFinYr);

            // a serial holding the column's null value is matched as null
            object lSerial = null;
            if (!lColSerial.IsNullValue(pOptions.mSerial))
                lSerial = pOptions.mSerial;
            AddCondition(lSelect.Conditions, lTableBill, "Bl_Srl", ConditionalOperator.Equal, lSerial);

            DataTable lTable = (DataTable)exe.ExecuteSelect(lSelect);

            // An aggregate query with no grouping always yields exactly one row, so reading
            // Rows[0][0] is safe; only its value can be DBNull.
            object lvalue = lTable.Rows[0][0];
            if (!(lvalue is DBNull))
                ret = Convert.ToInt32(lvalue);

            return ret;
        }

        #endregion

        #region Receipt

        /// <summary>
        /// Passes the session key, mSsnMgr, the "Retrieve" label and both filters to the private
        /// overload and returns the RcptInfo it built.
        /// </summary>
        public RcptInfo RcptRetrieve(long pSessionKey, long pCoCtr, int pYear)
        {
            SetupInfoExecutorInfoInfo<RcptInfo, long, int> options = new SetupInfoExecutorInfoInfo<RcptInfo,
                long, int>(pSessionKey, mSsnMgr, "Retrieve", pCoCtr, pYear, 
                new InfoDlgInfoInfo<RcptInfo, long, int>(RcptRetrieve));
            sLogger.Debug("retrieving Receipt info");
            options.Execute();
            sLogger.Debug("Receipt Info retrieved");
            return options.Info;
        }

        /// <summary>
        /// Fills RcptMn with receipts matching the optional company and year filters, keeping only
        /// receipts whose customer exists in Mst_Cly_Off. MasterBillCo gets every Mst_Byl_Co row,
        /// with no filter.
        /// </summary>
        private RcptInfo RcptRetrieve(iExecutor exe, long pCoCtr, int pYear)
        {
            RcptInfo ret = new RcptInfo();

            iSelect lSelector = exe.GetSelector(typeof(Rcpt_Mn));
            iTable lTable = exe.GetTable(typeof(Rcpt_Mn));

            // co ctr sent from client
            if (pCoCtr != -1)
            {
                // A company counter of -1 adds no condition, so receipts of every company are
                // returned.
                AddCondition(lSelector.Conditions, lTable, "Co_Ctr", ConditionalOperator.Equal, pCoCtr);
            }

            // 0 means year info not availabe at the client end
            if (pYear != 0)
            {
                // With year 0 the RFin_Yr condition is skipped and receipts of all years are
                // returned.
                AddCondition(lSelector.Conditions, lTable, "RFin_Yr", ConditionalOperator.Equal, pYear);
            }

            // Adds Cust_Id IN (select Cust_Id from Mst_Cly_Off), dropping receipts whose customer
            // is absent from the customer table.
            AddNonExistantCustIdCondition(exe, lSelector, lTable);

            ret.RcptMn = (Rcpt_Mn[])exe.ExecuteSelect(lSelector);

            ret.MasterBillCo = (Mst_Byl_Co[])exe.ExecuteSelect(typeof(Mst_Byl_Co));
            return ret;
        }

        /// <summary>
        /// Runs the private RcptSave under the given session with the "Save" label and returns
        /// nothing.
        /// </summary>
        public void RcptSave(long pSessionKey, RcptInfo pInfo)
        {
            SetupVoidExecutorSessInfo<RcptInfo> options = new SetupVoidExecutorSessInfo<RcptInfo>(
                pSessionKey, mSsnMgr, "Save", pInfo, 
                new DlgInfo<RcptInfo>(RcptSave));
            sLogger.Debug("saving Receipt");
            options.Execute();
            sLogger.Debug("saving Receipt complete");
        }

        /// <summary>
        /// Every submitted receipt is put in both the delete list and the insert list. The whole
        /// delete batch runs before the insert batch, so the stored rows are replaced by the
        /// submitted values. An empty RcptMn does nothing, and a null RcptMn throws in the loop
        /// before any database call.
        /// </summary>
        private void RcptSave(iExecutor exe, RcptInfo pInfo)
        {
            List<object> lInsert = new List<object>();
            List<object> lDelete = new List<object>();
            foreach (Rcpt_Mn obj in pInfo.RcptMn)
            {
                lDelete.Add(obj);
                lInsert.Add(obj);
            }
            exe.Delete(lDelete.ToArray());
            exe.Insert(lInsert.ToArray());
        }

        /// <summary>
        /// Passes year, company counter and the descriptive label to the private overload and
        /// returns its table of bank accounts.
        /// </summary>
        public DataTable BankAccounts(long pSessionKey, int pYearCN, long pCoCtr)
        {
            SetupInfoExecutorInfoInfo<DataTable, int, long> options = new SetupInfoExecutorInfoInfo<DataTable,
                int, long>(pSessionKey, mSsnMgr, "get bank accounts for receipts", pYearCN, pCoCtr,
                new InfoDlgInfoInfo<DataTable, int, long>(BankAccounts));
            options.Execute();
            return options.Info;
        }

        /// <summary>
        /// Looks up the company row for pCoCtr to get its Cust_Id, then lists Acc_Code and Acc_Name
        /// from Fa_Cly_Acc for that customer and year where Acc_Type is 3. If no company row
        /// matches, indexing coinfo[0] throws before any account query runs.
        /// </summary>
        private DataTable BankAccounts(iExecutor exe, int pYearCN, long pCoCtr)
        {

            sLogger.Debug("year: " + pYearCN);
            sLogger.Debug("co ctr: " + pCoCtr);
            Mst_Byl_Co[] coinfo = (Mst_Byl_Co[])FindByCoCtr(exe, typeof(Mst_Byl_Co),
                                                               pCoCtr);

            // Only the first company row returned for the counter is used, both here and in the
            // Cust_Id condition below.
            sLogger.Debug("cust id for coctr: " + coinfo[0].Cust_Id);

            iSelect lSelector = exe.GetSelector(null);
            iTable lTable = exe.GetTable(typeof(Fa_Cly_Acc));
            lSelector.Tables.Add(lTable);
            lSelector.Columns.Add(lTable.TableColumns["Acc_Code"]);
            lSelector.Columns.Add(lTable.TableColumns["Acc_Name"]);
            // account type of bank accounts
            AddCondition(lSelector.Conditions, lTable, "Acc_Type", ConditionalOperator.Equal, 
                3);
            AddCondition(lSelector.Conditions, lTable, "Year_CN", ConditionalOperator.Equal,
                pYearCN);
            AddCondition(lSelector.Conditions, lTable, "Cust_Id", ConditionalOperator.Equal, 
                coinfo[0].Cust_Id);
            DataTable ret = (DataTable)exe.ExecuteSelect(lSelector);
            return ret;

        }
        #endregion

        #region MaxRcptNo

        /// <summary>
        /// Runs the private MaxRcptNo under the session and returns the highest receipt number it
        /// found.
        /// </summary>
        public int MaxRcptNo(long pSessionKey, MaxRcptNoOpts pOptions)
        {
            SetupReturnExeParam<int, MaxRcptNoOpts> options = new SetupReturnExeParam<int, MaxRcptNoOpts>(
                pSessionKey, mSsnMgr, "0 Rcpt. max no", pOptions,
                new ReturnDlgParam<int, MaxRcptNoOpts>(MaxRcptNo));
            options.Execute();
            return options.mReturnValue;
        }

        /// <summary>
        /// Returns the highest Rcpt_No for the company counter and RFin_Yr in pOptions, or 0 when
        /// the company has no receipts that year. Receipts numbered 10, 11 and 14 give 14.
        /// </summary>
        private int MaxRcptNo(iExecutor exe, MaxRcptNoOpts pOptions)
        {
            int ret = 0;
            iTable lTableRcpt = exe.GetTable(typeof(Rcpt_Mn));
            iColumn lColRcptNo = lTableRcpt.TableColumns["Rcpt_No"];
            iSelect lSelect = exe.GetSelector(null);

            lSelect.Tables.Add(lTableRcpt);
            lSelect.Columns.Add(new FnMax(lColRcptNo));

            AddCondition(lSelect.Conditions, lTableRcpt, "Co_Ctr", ConditionalOperator.Equal, pOptions.mCoCtr);
            AddCondition(lSelect.Conditions, lTableRcpt, "RFin_Yr", ConditionalOperator.Equal, pOptions.mFinYr);


            DataTable lTable = (DataTable)exe.ExecuteSelect(lSelect);

            // The MAX query always returns one row; DBNull there means no receipt matched.
            object lvalue = lTable.Rows[0][0];
            if (!(lvalue is DBNull))
                ret = Convert.ToInt32(lvalue);

            return ret;
        }

        #endregion

        #region Adjustments
        /// <summary>
        /// Returns the adjustments, bills and receipts of one company counter, with no customer
        /// filter.
        /// </summary>
        public AdjInfo AdjRetrieve(long pSessionKey, long pCoCtr)
        {
            SetupReturnExeParam<AdjInfo, long> options = new SetupReturnExeParam<AdjInfo, long>(
                pSessionKey, mSsnMgr, "retrieve adjustments", pCoCtr, new ReturnDlgParam<AdjInfo, long>(
                        AdjRetrieve));
            options.Execute();
            return options.mReturnValue;
        }

        /// <summary>
        /// Runs three separate selects, each filtered only by Co_Ctr. lSelect and lTable are
        /// reassigned for each entity, so each query gets its own conditions.
        /// </summary>
        private AdjInfo AdjRetrieve(iExecutor exe, long pCoCtr)
        {
            AdjInfo ret = new AdjInfo();
            iSelect lSelect = exe.GetSelector(typeof(BylRcpt_Adj));
            iTable lTable = exe.GetTable(typeof(BylRcpt_Adj));
            AddCondition(lSelect.Conditions, lTable, "Co_Ctr", ConditionalOperator.Equal, pCoCtr);
            ret.AdjMn = (BylRcpt_Adj[])exe.ExecuteSelect(lSelect);

            lSelect = exe.GetSelector(typeof(Bill_Mn));
            lTable = exe.GetTable(typeof(Bill_Mn));
            AddCondition(lSelect.Conditions, lTable, "Co_Ctr", ConditionalOperator.Equal, pCoCtr);
            ret.Bills = (Bill_Mn[])exe.ExecuteSelect(lSelect);

            lSelect = exe.GetSelector(typeof(Rcpt_Mn));
            lTable = exe.GetTable(typeof(Rcpt_Mn));
            AddCondition(lSelect.Conditions, lTable, "Co_Ctr", ConditionalOperator.Equal, pCoCtr);
            ret.Rcpts = (Rcpt_Mn[])exe.ExecuteSelect(lSelect);

            return ret;
        }

        /// <summary>
        /// Wraps the grouping flag, client and company counter into one ParamAdjRetrieve so the
        /// single-parameter delegate form can carry all three.
        /// </summary>
        public AdjInfo AdjRetrieve(long pSessionKey, bool pGroupWise,
            Mst_Cly_Off pClient, long pCoCtr)
        {
            SetupReturnExeParam<AdjInfo, ParamAdjRetrieve> options = new
                SetupReturnExeParam<AdjInfo, ParamAdjRetrieve>(pSessionKey, mSsnMgr,
                "retrieve adjustments", new ParamAdjRetrieve(pGroupWise, pClient, pCoCtr),
                new ReturnDlgParam<AdjInfo, ParamAdjRetrieve>(AdjRetrieve));
            options.Execute();
            return options.mReturnValue;
        }

        /// <summary>
        /// Bills and receipts are narrowed by customer as well as by company. Adjustments are
        /// filtered by company counter only, whatever the grouping flag says.
        /// </summary>
        private AdjInfo AdjRetrieve(iExecutor exe, ParamAdjRetrieve pParam)
        {
            AdjInfo ret = new AdjInfo();

            iTable lTableRcpt = exe.GetTable(typeof(Rcpt_Mn));
            iTable lTableBill = exe.GetTable(typeof(Bill_Mn));
            iTable lTableRcptAdj = exe.GetTable(typeof(BylRcpt_Adj));

            iSelect lSelectRcpt = exe.GetSelector(typeof(Rcpt_Mn));
            iSelect lSelectBill = exe.GetSelector(typeof(Bill_Mn));
            iSelect lSelectAdj = exe.GetSelector(typeof(BylRcpt_Adj));

            // Group-wise mode matches every customer in the client's group. For example, if Grp_Id
            // 4 holds customers 101 and 102, bills and receipts of both are returned.
            if (pParam.mGroupWise)
            {
                iTable lTableCly = exe.GetTable(typeof(Mst_Cly_Off));
                iSelect lSelectCly = exe.GetSelector(null);

                // The sub-select yields Cust_Id from Mst_Cly_Off and feeds the IN conditions on
                // both bills and receipts.
                lSelectCly.Tables.Add(lTableCly);
                lSelectCly.Columns.Add(lTableCly.TableColumns["Cust_Id"]);

                AddCondition(lSelectCly.Conditions, lTableCly,
                    "Grp_Id", ConditionalOperator.Equal, pParam.mClient.Grp_Id);

                //similiar to in (select..
                lSelectBill.Conditions.Add(new Condition(
                    lTableBill.TableColumns["Cust_Id"],
                    ConditionalOperator.In,
                    lSelectCly));

                lSelectRcpt.Conditions.Add(new Condition(
                    lTableRcpt.TableColumns["Cust_Id"],
                    ConditionalOperator.In,
                    lSelectCly));
            }
            else
            {
                // Outside group-wise mode only the client's own Cust_Id is matched.
                AddCondition(lSelectBill.Conditions, lTableBill,
                    "Cust_Id", ConditionalOperator.Equal, pParam.mClient.Cust_Id);

                AddCondition(lSelectRcpt.Conditions, lTableRcpt,
                    "Cust_Id", ConditionalOperator.Equal, pParam.mClient.Cust_Id);
            }

            AddCondition(lSelectBill.Conditions, lTableBill,
                    "Co_Ctr", ConditionalOperator.Equal, pParam.mCoCtr);

            AddCondition(lSelectRcpt.Conditions, lTableRcpt,
                    "Co_Ctr", ConditionalOperator.Equal, pParam.mCoCtr);

            AddCondition(lSelectAdj.Conditions, lTableRcptAdj,
                "Co_Ctr", ConditionalOperator.Equal, pParam.mCoCtr);

            ret.Bills = (Bill_Mn[])exe.ExecuteSelect(lSelectBill);
            ret.Rcpts = (Rcpt_Mn[])exe.ExecuteSelect(lSelectRcpt);
            ret.AdjMn = (BylRcpt_Adj[])exe.ExecuteSelect(lSelectAdj);

            return ret;
        }

        /// <summary>
        /// Runs the private AdjSave under the session with the "Save" label.
        /// </summary>
        public void AdjSave(long pSessionKey, AdjInfo pInfo)
        {
            SetupVoidExecutorSessInfo<AdjInfo> options = new SetupVoidExecutorSessInfo<AdjInfo>(
                pSessionKey, mSsnMgr, "Save", pInfo, new DlgInfo<AdjInfo>(AdjSave));
            sLogger.Debug("saving Adjustments");
            options.Execute();
            sLogger.Debug("saving Adjustment complete");
        }

        /// <summary>
        /// Deletes every stored adjustment of the first receipt in pInfo.Rcpts, matched on Rcpt_No,
        /// RFin_Yr and Co_Ctr, and then inserts pInfo.AdjMn. The delete runs first, so the
        /// submitted set fully replaces the old one. Rcpts must hold at least one receipt, or
        /// indexing it throws before anything is deleted.
        /// </summary>
        private void AdjSave(iExecutor exe, AdjInfo pInfo)
        {
            List<object> lInsert = new List<object>();
            iTable lTable = exe.GetTable(typeof(BylRcpt_Adj));
            iDelete lDelete = exe.GetDeletor(typeof(BylRcpt_Adj));
            Rcpt_Mn lRcpt = pInfo.Rcpts[0];
            AddCondition(lDelete.Conditions, lTable, "Rcpt_No", ConditionalOperator.Equal,
                lRcpt.Rcpt_No);
            AddCondition(lDelete.Conditions, lTable, "RFin_Yr", ConditionalOperator.Equal,
                lRcpt.RFin_Yr);
            AddCondition(lDelete.Conditions, lTable, "Co_Ctr", ConditionalOperator.Equal,
                lRcpt.Co_Ctr);

            foreach (BylRcpt_Adj obj in pInfo.AdjMn)
            {
                lInsert.Add(obj);
            }
            // Delete before insert: reversed, the newly inserted rows would match the delete
            // conditions and be removed.
            exe.ExecuteInsUpdDel(lDelete);
            exe.Insert(lInsert.ToArray());
        }
        #endregion

        #region Migration Byl Common Info Retrieval
        /// <summary>
        /// Needs no session. It passes an empty string as the delegate's parameter, and the result
        /// comes from the private overload.
        /// </summary>
        public MigrationBylCmmnInfo MigrationBylCmmnRetrieve(MigrationBylCmmnInfo pInfo)
        {
            SetupExeNoSsn<MigrationBylCmmnInfo, string> options =
               new SetupExeNoSsn<MigrationBylCmmnInfo, string>(string.Empty,
                   new ReturnDlgParam<MigrationBylCmmnInfo, string>(MigrationBylCmmnRetrieve));
            options.Execute();
            return options.mReturnValue;
        }

        /// <summary>
        /// Gathers company, category and particulars masters into one object using the same
        /// executor for all three retrievals.
        /// </summary>
        protected MigrationBylCmmnInfo MigrationBylCmmnRetrieve(iExecutor exe,
            string pStr)
        {
            MigrationBylCmmnInfo ret = new MigrationBylCmmnInfo();
            ret.Byl_MstCo = MstBylCoRetrieve(exe).MstCo;
            ret.Byl_MstCateg = MstBylCatgryRetrieve(exe).MstCtgMn;
            ret.Byl_MstPartic = MstBylParticRetrieve(exe).MstParticMn;

            return ret;
        }
        #endregion

        #region MigrationBylRetrieve
        /// <summary>
        /// Needs no session. It returns the full bill, bill-other, receipt and adjustment tables
        /// for migration.
        /// </summary>
        public MigrationBylInfo MigrationBylRetrieve(MigrationBylInfo pInfo)
        {
            SetupExeNoSsn<MigrationBylInfo, string> options =
               new SetupExeNoSsn<MigrationBylInfo, string>(string.Empty,
                   new ReturnDlgParam<MigrationBylInfo, string>(MigrationBylRetrieve));
            options.Execute();
            return options.mReturnValue;
        }

        /// <summary>
        /// Each select reads an entire table with no conditions.
        /// </summary>
        protected MigrationBylInfo MigrationBylRetrieve(iExecutor exe,
            string pStr)
        {
            MigrationBylInfo ret = new MigrationBylInfo();
            ret.Byl_BylMn = (Bill_Mn[])exe.ExecuteSelect(typeof(Bill_Mn));
            ret.Byl_BylOthr = (Bill_Othr[])exe.ExecuteSelect(typeof(Bill_Othr));
            ret.Byl_Rcpt = (Rcpt_Mn[])exe.ExecuteSelect(typeof(Rcpt_Mn));
            ret.Byl_Adj = (BylRcpt_Adj[])exe.ExecuteSelect(typeof(BylRcpt_Adj));
            return ret;
        }
        #endregion

        #region support methods

        #region query building support methods

        /// <summary>
        /// Adds column IN (array) only when the array is non-null, non-empty, and its first element
        /// differs from lInvalidValue, and returns that condition; otherwise it adds nothing and
        /// returns null. For example, CoCtr {-1} adds no filter and {3, 7} adds Co_Ctr IN (3, 7).
        /// Only element 0 is compared with the sentinel.
        /// </summary>
        static InCondition AddInCondition(iTable lTable, Conditions lConditions,
            Array lArray, string lColumnName, object lInvalidValue)
        {
            InCondition lCondition = null;
            if (null != lArray && lArray.GetLength(0) > 0
                              && !lArray.GetValue(0).Equals(lInvalidValue))
            {
                lCondition = new InCondition(lTable.TableColumns[lColumnName],
                    lArray);
                lConditions.Add(lCondition);
            }
            return lCondition;
        }

        /// <summary>
        /// Adds pTableWithCustId.Cust_Id IN (select Cust_Id from Mst_Cly_Off) to pSelect, so only
        /// rows whose customer exists in that table are returned.
        /// </summary>
        private void AddNonExistantCustIdCondition(iExecutor exe, iSelect pSelect, iTable pTableWithCustId)
        {
            iSelect lSelect = exe.GetSelector(null);
            iTable lTableCust = exe.GetTable(typeof(Mst_Cly_Off));
            iColumn lColGrpId = lTableCust.TableColumns["Cust_Id"];
            lSelect.Columns.Add(lColGrpId);
            lSelect.Tables.Add(lTableCust);
            pSelect.Conditions.Add(new Condition(pTableWithCustId.TableColumns["Cust_Id"],
                    ConditionalOperator.In, lSelect));
        }

        /// <summary>
        /// Returns all rows of pType whose Co_Ctr equals pCoCtr, as an array of that entity type.
        /// </summary>
        private Array FindByCoCtr(iExecutor exe, Type pType, long pCoCtr)
        {
            iSelect lSelect = GetFindByCoCtrSelector(exe, pType, pCoCtr);

            return (Array)exe.ExecuteSelect(lSelect);
        }

        /// <summary>
        /// The counter is bound as a Literal inside a hand-built Condition instead of going through
        /// AddCondition.
        /// </summary>
        private static iSelect GetFindByCoCtrSelector(iExecutor exe, Type pType, long pCoCtr)
        {
            iTable lTable = exe.GetTable(pType);
            iSelect lSelector = exe.GetSelector(pType);
            lSelector.Conditions.Add(
                new Condition(
                    lTable.TableColumns["Co_Ctr"],
                    ConditionalOperator.Equal,
                    new Literal(pCoCtr)));
            return lSelector;
        }
        /// <summary>
        /// Deletes every row of pType for the company counter and returns the int that
        /// ExecuteInsUpdDel gives back.
        /// </summary>
        private int DeleteByCoCtr(iExecutor exe, Type pType, long pCoCtr)
        {
            iDelete lDelete = GetDeleteByCoCtrDeletor(exe, pType, pCoCtr);

            return exe.ExecuteInsUpdDel(lDelete);
        }

        private iDelete GetDeleteByCoCtrDeletor(iExecutor exe, Type pType, long pCoCtr)
        {
            iDelete lDelete = exe.GetDeletor(pType);
            iTable lTable = exe.GetTable(pType);
            lDelete.Conditions.Add(
                new Condition(
                    lTable.TableColumns["Co_Ctr"],
                    ConditionalOperator.Equal,
                    new Literal(pCoCtr)));
            return lDelete;
        }

        /// <summary>
        /// Each criteria array becomes an IN filter unless it is null, empty, or starts with its
        /// sentinel: -1L for company and customer, 0 for year. With all three skipped, every bill
        /// is returned.
        /// </summary>
        private Bill_Mn[] GetBillsByCriteria(iExecutor exe, BillRetrievalOptions pOptions)
        {
            iTable lTableBillMn = exe.GetTable(typeof(Bill_Mn));
            iSelect lSelect = exe.GetSelector(typeof(Bill_Mn));
            AddInCondition(lTableBillMn, lSelect.Conditions, pOptions.CoCtr, "Co_Ctr", -1L);
            AddInCondition(lTableBillMn, lSelect.Conditions, pOptions.CustId, "Cust_Id", -1L);
            AddInCondition(lTableBillMn, lSelect.Conditions, pOptions.FinYear, "Bl_Fin_Yr", 0);

            return (Bill_Mn[])exe.ExecuteSelect(lSelect);
        }

        /// <summary>
        /// Uses the same criteria and sentinels as bills, but the year is matched against the
        /// receipt column RFin_Yr.
        /// </summary>
        private Rcpt_Mn[] GetRcptsByCriteria(iExecutor exe, BillRetrievalOptions pOptions)
        {
            iTable lTableRcptMn = exe.GetTable(typeof(Rcpt_Mn));
            iSelect lSelect = exe.GetSelector(typeof(Rcpt_Mn));
            AddInCondition(lTableRcptMn, lSelect.Conditions, pOptions.CoCtr, "Co_Ctr", -1L);
            AddInCondition(lTableRcptMn, lSelect.Conditions, pOptions.CustId, "Cust_Id", -1L);
            AddInCondition(lTableRcptMn, lSelect.Conditions, pOptions.FinYear, "RFin_Yr", 0);

            return (Rcpt_Mn[])exe.ExecuteSelect(lSelect);
        }

        /// <summary>
        /// Adjustments are filtered by company counter and by the year list, which is matched
        /// against Bl_Fin_Yr. The customer list is not applied.
        /// </summary>
        private BylRcpt_Adj[] GetAdjsByCriteria(iExecutor exe, BillRetrievalOptions pOptions,
            bool pBillYear)
        {
            iTable lTableAdj = exe.GetTable(typeof(BylRcpt_Adj));
            iSelect lSelect = exe.GetSelector(typeof(BylRcpt_Adj));
            AddInCondition(lTableAdj, lSelect.Conditions, pOptions.CoCtr, "Co_Ctr", -1L);
            AddInCondition(lTableAdj, lSelect.Conditions, pOptions.FinYear, "Bl_Fin_Yr", 0);
            return (BylRcpt_Adj[])exe.ExecuteSelect(lSelect);
        }

        #endregion

        #endregion
    }
}
