using System;
using System.Collections.Generic;
using abstraction.tattva.sql;
using cyraVel.Common0708;
using cyraVel.Library0708;
using sellaVex.Library;
using cs_Fa.Library0708;

namespace cyraVel.EnterpriseService0708
{
	/// <summary>
	/// <b> " object of this class " Must be transient : do NOT use session "</b><br/>
	/// <t>1. Add a function call to Remote Api here for each exposed function, repeat for pass through methods</t> <br/>
	/// <t>2. Add two functions for the function called for above: one to respond to call, another to do the called task (Business Logic) --(see below)</t><br/>
	/// <t>3. Repeat 1 and 2 for every logical modification <br/></t>
	/// </summary>
	/// <remarks>
	/// <t><b>For a function call to the middle tier use the following code Template below,<br/>
	/// <b>Replace #task#, #callArgs#, #private-do-task#, #task-var1# and #task-var2# with appropriate values </b><br/>
	/// <br/>
	/// <para>
	/// ***** Function call to middle tier ******
	/// <code>
	/// /// <summary>
	/// /// <b>#task#</b> : empty function calls to the middle tier <br/>
	/// /// There can be multiple arguments in the call to the middletier API<br/>
	/// /// </summary>
	/// /// <returns> not ~ currently void </returns>
	/// /// <examples><code lang="C#">//Example
	/// /// SampleMethod(myInestance);
	/// /// </code></examples>
	/// public #Task#(#callArgs#)
	/// {
	///       #SetupVoidExecutorSessCustInfo#(eDatabases.English, pSessionKey,
	///         this.mSsnMgr, "#Task#", pCustId,
	///         pInfo, new #DlgCustInfo#(#task-private-#));
	///       #info-custid#("#start database transaction#");
	///       execYrsdrc.Execute();
	///       #info-custid#("#Last step succeeded. Ending transaction#");
	/// }
	/// </code>
	/// </para>
	/// <para>
	/// ***** Function call to middle tier's Business Logic layer ******
	/// <code>
	/// /// <summary>
	/// /// <b>#private-do-task#</b> : Business Logic <br/>
	/// /// </summary>
	/// /// <returns> Different Return types: This function returns a single object of type
	/// /// Sys.Financial.CostCentre.YrsdrcReport </returns>
	/// /// <examples><code lang="C#">//Example
	/// /// SampleMethoodCalleg(myInestance);
	/// /// </code></examples>
	/// private #return-type#? #task-private#(iExecutor exe, long pCustId, Object pInfo)
	/// {
	///       #iTable table#
	///       #iSelect Selector#
	///       iTable table = exe.GetTable(typeof(Anx_Spfd));
	///       iSelect spfdSelector = GetFindByCustIdSelector(exe, typeof(Anx_Spfd), pCustId);
	///       
	///       #Any other iTable objects to return multiple result rows, the above was a single#
	///
	///       #Conditions#
	///       spfdSelector.Conditions.Add(new Condition(table.TableColumns["Module"]
	///	, ConditionalOperator.Equal, 13));
	///	 
	///       #Insert rows if any as required#
	///
	///       Anx_Sp si = (Anx_Sp)exe.ExecuteScalar(typeof(Anx_Sp), "#Name the procedure#"
	///	, new Parameter(DbUtility.CreateParam("Pa_Customer_id", pCustId,
	///               DbType.Int32, ParameterDirection.Input)));
	///
	///       #Dirty routan, not required if there are no details to exract on a given index#
	///       Anx_Spfd[] spfds = #Your Business Logic function#
	///              (exe, pCustId, si.FirmIndividual == 1 ? "Sp_Firm" : "Sp_Ind");
	///       if (spfds.Length < 20)
	///       	spfds = #BusinessLogic#(exe, pCustId, "Sp_Common");
	///       si.SetSpfDedn(spfds);
	///
	///       #Assignments dependent upon the methods called#
	///	return (#your iTable objects#(,) | #single result#)
	/// }
	/// </code>
	/// </para>
	/// </remarks>
	internal partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer,
		iEnterpriseRemoteBillingServer, iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer
	{
        #region Server Methods

        private SpfInfo SpfRetrieve(iExecutor exe, long pCustId)
		{
            // The module name given here is the same BpSPF key used to select rows and notes
            // below, and also by SpfSave.
            SpfInfo lInfo = new SpfInfo(eModules.BpSPF.ToString());
            
            lInfo.SpfMn = ((Anx_Spf_Urf_Mn[])
                    FindByCustIdModule(exe, typeof(Anx_Spf_Urf_Mn), pCustId, eModules.BpSPF.ToString()));
            // Logging Length assumes FindByCustIdModule returns an array, which may be empty, for
            // a customer with no rows.
            sLogger.Debug("retrieved Spf : " + lInfo.SpfMn.Length);

            lInfo.AddSpfOthr(((Anx_Spf_Urf_Othr[])
                    FindByCustIdModule(exe, typeof(Anx_Spf_Urf_Othr), pCustId, eModules.BpSPF.ToString())));
            // The count is read from SpfDedn after AddSpfOthr has filled it, not from the array
            // passed in.
            sLogger.Debug("retrieved Spf othr: " + lInfo.SpfDedn.Length);


            lInfo.AnxNotes = GetAnxNotes(exe, pCustId, eModules.BpSPF.ToString());

            // Master note lists are looked up by module numbers 4 and 1, while speculation and
            // capital gains use 5 and 1. These are shared reference data, not rows of this
            // customer.
            lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 4, 1 });
            lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 4, 1 });

			return lInfo;
		}

		/// <summary>
		/// <b> Spf Save :  function calls to the middle tier </b> <br/>
		/// There can be multiple arguments in the call to the middletier API<br/>
		/// </summary>
		/// <returns> not ~ currently void </returns>
		/// <examples><code lang="C#">//Example
		/// SpfSave( mSessionKey, pCustId, myInestance );
		/// </code></examples>
		public void SpfSave( long pSessionKey, long pCustId, SpfInfo pInfo )
		{
			// The executor checks the session key against mSsnMgr and runs the private SpfSave
			// inside one database transaction. The string only names the operation, which is all
			// the other saves differ in.
			SetupVoidExecutorSessCustInfo<SpfInfo> execSspfr = new SetupVoidExecutorSessCustInfo
                <SpfInfo>(pSessionKey, this.mSsnMgr, "Save Spf", pCustId, pInfo,
				new DlgCustInfo<SpfInfo>(SpfSave));
			sLogger.Debug("saving Spf custId" + pCustId);
			execSspfr.Execute();
			sLogger.Debug("saving Spf complete");
		}



		/// <summary>
		/// <b> SpfSave : Business Logic <br/>
		/// </summary>
		/// <returns> void </returns>
		/// <examples><code lang="C#">//Example
		/// SpfSave(exe, pCustId, myInstance);
		/// </code></examples>
		private void SpfSave(iExecutor exe, long pCustId, SpfInfo pInfo)
		{
            iTable table = exe.GetTable(typeof(Anx_Spf_Urf_Mn));
            iDelete deleteor = GetDeleteByCustIdDeletor(exe, typeof(Anx_Spf_Urf_Mn), pCustId);
            ((List<iWhereCondition>)deleteor.Conditions).Add(
                new Condition(table.TableColumns["Module"]
	                , ConditionalOperator.Equal, eModules.BpSPF.ToString()));

            // The delete must run before the insert below. Otherwise the rows sent back by the
            // client would sit beside the old ones and be returned twice on the next retrieve. The
            // Module condition keeps Urf rows, which share this table, untouched.
            exe.ExecuteInsUpdDel(deleteor);
            DeleteByCustIdModule(exe, typeof(Anx_Spf_Urf_Othr), pCustId, eModules.BpSPF.ToString());

            // The stored note is deleted even when the new one is empty. AddAnxNoteIfContent then
            // reinserts it only if it has content, so clearing the note text on the client removes
            // the row.
            exe.Delete(new object[] { pInfo.AnxNotes });

            List<object> lObjVec = new List<object>();

            lObjVec.AddRange(pInfo.SpfMn);

            lObjVec.AddRange(pInfo.SpfDedn);

            AddAnxNoteIfContent(lObjVec, pInfo.AnxNotes);
			// A single Insert sends every collected object. Because the executor wraps the
			// delegate in one transaction, a failure here also undoes the deletes above.
			exe.Insert( lObjVec.ToArray() );
		}   //Middle tier call ends.

        /// <summary>
        /// <b> Urf Retrieve :  function calls to the middle tier </b> <br/>
        /// There can be multiple arguments in the call to the middletier API<br/>
        /// </summary>
        /// <returns> UrfInfo : returns all entities belonging to urf</returns>
        /// <examples><code lang="C#">//Example
        /// UrfRetrieve( mSessionKey, pCustId );
        /// </code></examples>
        public UrfInfo UrfRetrieve(long pSessionKey, long pCustId)
        {
            // The private UrfRetrieve runs through the executor. Its result is available in Info
            // only after Execute has returned.
            SetupInfoExecutorSessCust<UrfInfo> execSspfr = 
                new SetupInfoExecutorSessCust<UrfInfo>(
                pSessionKey, this.mSsnMgr, "Retrieve Urf", pCustId,
                new InfoDlgCust<UrfInfo>(UrfRetrieve));
            sLogger.Debug("retrieving Urf info for custId: " + pCustId);
            execSspfr.Execute();
            sLogger.Debug("Urf retrieved for custId: " + pCustId);
            // Info holds the UrfInfo built by the private overload and is read only after Execute
            // has run.
            return execSspfr.Info;

        }

        #region BL

		/// <summary>
		/// <b> UrfRetrieve : Business Logic <br/>
		/// </summary>
		/// <returns> UrfInfo </returns>
		/// <examples><code lang="C#">//Example
		/// UrfRetrive(exe, pCustId);
		/// </code></examples>
		private UrfInfo UrfRetrieve(iExecutor exe, long pCustId)
		{
			UrfInfo lInfo = new UrfInfo();

            lInfo.UrfMn=((Anx_Spf_Urf_Mn[])
                    FindByCustIdModule(exe, typeof(Anx_Spf_Urf_Mn), pCustId, eModules.BpURF.ToString()));
            sLogger.Debug("retrieved Urf : " + lInfo.UrfMn.Length);

            lInfo.AddUrfOthr(((Anx_Spf_Urf_Othr[])
                    FindByCustIdModule(exe, typeof(Anx_Spf_Urf_Othr), pCustId, eModules.BpURF.ToString())));
            sLogger.Debug("retrieved Urf othr: " + lInfo.UrfDedn.Length);


            // Urf notes are stored under the BpURF module key, apart from the BpSPF notes that
            // live in the same tables.
            lInfo.AnxNotes = GetAnxNotes(exe, pCustId, eModules.BpURF.ToString());

            lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 4, 1 });
            lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 4, 1 });

			return lInfo;
		}   //Middle tier call ends
        #endregion


        /// <summary>
        /// <b> Urf Save :  function calls to the middle tier </b> <br/>
        /// There can be multiple arguments in the call to the middletier API<br/>
        /// </summary>
        /// <returns> not ~ currently void </returns>
        /// <examples><code lang="C#">//Example
        /// UrfSave( mSessionKey, pCustId, myInestance );
        /// </code></examples>
        public void UrfSave(long pSessionKey, long pCustId, UrfInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<UrfInfo> execSspfr = new SetupVoidExecutorSessCustInfo
                <UrfInfo>(pSessionKey, this.mSsnMgr, "Save Urf", pCustId, pInfo,
                new DlgCustInfo<UrfInfo>(UrfSave));
            sLogger.Debug("saving Urf custId" + pCustId);
            execSspfr.Execute();
            sLogger.Debug("saving Urf complete");
        }



        /// <summary>
        /// <b> UrfSave : Business Logic <br/>
        /// </summary>
        /// <returns> void </returns>
        /// <examples><code lang="C#">//Example
        /// UrfSave(exe, pCustId, myInstance);
        /// </code></examples>
        private void UrfSave(iExecutor exe, long pCustId, UrfInfo pInfo)
        {
            iTable table = exe.GetTable(typeof(Anx_Spf_Urf_Mn));
            iDelete deleteor = GetDeleteByCustIdDeletor(exe, typeof(Anx_Spf_Urf_Mn), pCustId);
            ((List<iWhereCondition>)deleteor.Conditions).Add(
                new Condition(table.TableColumns["Module"]
	                , ConditionalOperator.Equal, eModules.BpURF.ToString()));

            // Spf and Urf both keep their rows in Anx_Spf_Urf_Mn, told apart only by the Module
            // column. Without the Module condition added above, saving Urf would also delete every
            // Spf row of the customer.
            exe.ExecuteInsUpdDel(deleteor);
            DeleteByCustIdModule(exe, typeof(Anx_Spf_Urf_Othr), pCustId, eModules.BpURF.ToString());

            exe.Delete(new object[] { pInfo.AnxNotes });

            List<object> lObjVec = new List<object>();
            // Main rows go ahead of the deduction rows.
            lObjVec.AddRange(pInfo.UrfMn);
            lObjVec.AddRange(pInfo.UrfDedn);
            AddAnxNoteIfContent(lObjVec, pInfo.AnxNotes);

            exe.Insert(lObjVec.ToArray());
        }   //Middle tier call ends.


        /// <summary>
        /// <b> Pi Retrieve :  function calls to the middle tier </b> <br/>
        /// There can be multiple arguments in the call to the middletier API<br/>
        /// </summary>
        /// <returns> PiInfo : returns all entities belonging to Pi</returns>
        /// <examples><code lang="C#">//Example
        /// PiRetrieve( mSessionKey, pCustId );
        /// </code></examples>
        public PiInfo PiRetrieve(long pSessionKey, long pCustId)
        {
            SetupInfoExecutorSessCust<PiInfo> execSspfr =
                new SetupInfoExecutorSessCust<PiInfo>(
                pSessionKey, this.mSsnMgr, "Retrieve Prsm.Incm", pCustId,
                new InfoDlgCust<PiInfo>(PiRetrieve));
            sLogger.Debug("retrieving Prsm.Incm info for custId : " + pCustId);
            execSspfr.Execute();
            sLogger.Debug("Prsm.Incm retrieved for custId : " + pCustId);
            return execSspfr.Info;
        }

        #region BL

        /// <summary>
        /// <b> PiRetrieve : Business Logic <br/>
        /// </summary>
        /// <returns> PiInfo </returns>
        /// <examples><code lang="C#">//Example
        /// PiRetrive(exe, pCustId);
        /// </code></examples>
        private PiInfo PiRetrieve(iExecutor exe, long pCustId)
        {
            PiInfo lInfo = new PiInfo();


            iTable mainTable = exe.GetTable(typeof(Anx_Bp_Pi_Mn));
            iSelect selector = GetFindByCustIdSelector(exe, typeof(Anx_Bp_Pi_Mn), pCustId);
            ((List<iWhereCondition>)selector.Conditions).Add(
                new Condition(mainTable.TableColumns["PI_Ctr"]
	                , ConditionalOperator.NotEqual, new Literal(0)));

            lInfo.SetAD_AE_AF((Anx_Bp_Pi_Mn[])exe.ExecuteSelect(selector));

            iTable table = exe.GetTable(typeof(Anx_Bp_Pi_Othr));
            selector = GetFindByCustIdSelector(exe, typeof(Anx_Bp_Pi_Othr), pCustId);
            // No module condition is used here, so all Pi Other rows of the customer are read.
            lInfo.SetAddnDedn((Anx_Bp_Pi_Othr[])exe.ExecuteSelect(selector));
            
            lInfo.AnxNotes = GetAnxNotes(exe, pCustId, eModules.BpPI.ToString());

            lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 4, 1 });
            lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 4, 1 });

            // Only the count is logged, which is enough to see whether the master notes loaded.
            sLogger.Debug("pi retrieve: Partic items count: " + lInfo.MasterParticNotes.Length);
            

            return lInfo;
        }   //Middle tier call ends
        #endregion


        /// <summary>
        /// <b> Pi Save :  function calls to the middle tier </b> <br/>
        /// There can be multiple arguments in the call to the middletier API<br/>
        /// </summary>
        /// <returns> not ~ currently void </returns>
        /// <examples><code lang="C#">//Example
        /// PiSave( mSessionKey, pCustId, myInestance );
        /// </code></examples>
        public void PiSave(long pSessionKey, long pCustId, PiInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<PiInfo> execSspfr = new SetupVoidExecutorSessCustInfo
                <PiInfo>(pSessionKey, this.mSsnMgr, "Save Prsm.Incm", pCustId, pInfo,
                new DlgCustInfo<PiInfo>(PiSave));
            sLogger.Debug("saving Prsm.Income custId" + pCustId);
            execSspfr.Execute();
            sLogger.Debug("saving Prsm.Income complete");
        }



        /// <summary>
        /// <b> PiSave : Business Logic <br/>
        /// </summary>
        /// <returns> void </returns>
        /// <examples><code lang="C#">//Example
        /// PiSave(exe, pCustId, myInstance);
        /// </code></examples>
        private void PiSave(iExecutor exe, long pCustId, PiInfo pInfo)
        {
            iTable table = exe.GetTable(typeof(Anx_Bp_Pi_Mn));
            iDelete deleteor = GetDeleteByCustIdDeletor(exe, typeof(Anx_Bp_Pi_Mn), pCustId);
            // No module or year filter is added here, so every Anx_Bp_Pi_Mn row of the customer is
            // removed before the 44AD, 44AE and 44AF rows are inserted again. All three schedules
            // therefore have to be present in pInfo, or the missing ones are lost.
            exe.ExecuteInsUpdDel(deleteor);

            exe.Delete(new object[] { pInfo.AnxNotes });

            List<object> lObjVec = new List<object>();

            lObjVec.AddRange(pInfo.MnItems_44AD);

            lObjVec.AddRange(pInfo.MnItems_44AE);

            lObjVec.AddRange(pInfo.MnItems_44AF);
            // Child additions and deductions are appended after all three main lists, so every
            // parent row precedes the rows attached to it in the insert array. Each of these
            // collections must be non-null, because AddRange throws on null, and that fails the
            // whole save.
            foreach (Anx_Bp_Pi_Mn lMnItems44AD in pInfo.MnItems_44AD)
            {
                lObjVec.AddRange( lMnItems44AD.IndividualAddns );
                lObjVec.AddRange(lMnItems44AD.IndividualDedns);
            }
            foreach (Anx_Bp_Pi_Mn lMnItems44AE in pInfo.MnItems_44AE)
            {
                lObjVec.AddRange(lMnItems44AE.IndividualAddns);
                lObjVec.AddRange(lMnItems44AE.IndividualDedns);
            }
            foreach (Anx_Bp_Pi_Mn lMnItems44AF in pInfo.MnItems_44AF)
            {
                lObjVec.AddRange(lMnItems44AF.IndividualAddns);
                lObjVec.AddRange(lMnItems44AF.IndividualDedns);
            }

            AddAnxNoteIfContent(lObjVec, pInfo.AnxNotes);
            // The list may hold only the note, or nothing at all, when every schedule is empty.
            // The earlier deletes then leave the customer with no Pi rows.
            exe.Insert(lObjVec.ToArray());
        }   //Middle tier call ends.


        /// <summary>
        /// <b> SiRetrieve :  function calls to the middle tier </b> <br/>
        /// There can be multiple arguments in the call to the middletier API<br/>
        /// </summary>
        /// <returns> SpecInfo : returns all entities belonging to Speculation
        /// income</returns>
        /// <examples><code lang="C#">//Example
        /// SiRetrieve( mSessionKey, pCustId, pYear_CN );
        /// </code></examples>
        public SpecInfo SiRetrieve(long pSessionKey, long pCustId, int pYear_CN)
        {
            // The Mode variants of the executor pass pYear_CN through to the private overload, so
            // each call reads a single assessment year.
            SetupInfoExecutorSessCustMode<SpecInfo> execSspfr =
                new SetupInfoExecutorSessCustMode<SpecInfo>(
                    pSessionKey, this.mSsnMgr, "Retrieve Specu Incm",
                    pCustId, pYear_CN, new InfoDlgCustMode<SpecInfo>(SiRetrieve));
            sLogger.Debug("retrieving Speculation Income custId" + pCustId);
            execSspfr.Execute();
            sLogger.Debug("retrieving Speculation Income complete");
            return execSspfr.Info;

        }

        #region BL

        /// <summary>
        /// <b> SiRetrieve : Business Logic <br/>
        /// </summary>
        /// <returns> SpecInfo </returns>
        /// <examples><code lang="C#">//Example
        /// SiRetrive(exe, pCustId, pYear_CN);
        /// </code></examples>
        private SpecInfo SiRetrieve(iExecutor exe, long pCustId, int pYear_CN)
        {
            // The year given to SpecInfo is the one SiSave later uses as Year_CN in its delete
            // filter and for the extra common row.
            SpecInfo lInfo = new SpecInfo(pYear_CN );

            iTable mainTable = exe.GetTable(typeof(Anx_Cg_Mn));
            iSelect selector = GetFindByCustIdSelector(exe, typeof(Anx_Cg_Mn), pCustId);
            ((List<iWhereCondition>)selector.Conditions).Add(
                new InCondition(mainTable.TableColumns["Cg_Module"], new int[] { 4 }));
            ((List<iWhereCondition>)selector.Conditions).Add(
                new Condition(mainTable.TableColumns["Cg_Ctr"]
	                , ConditionalOperator.NotEqual, new Literal(0)));
            ((List<iWhereCondition>)selector.Conditions).Add(
                new Condition(mainTable.TableColumns["Year_CN"]
                    , ConditionalOperator.Equal, new Literal(pYear_CN)));
            lInfo.MainItems = (Anx_Cg_Mn[])exe.ExecuteSelect(selector);

            iTable table = exe.GetTable(typeof(Anx_Cg_Othr));
            selector = GetFindByCustIdSelector(exe, typeof(Anx_Cg_Othr), pCustId);
            ((List<iWhereCondition>)selector.Conditions).Add(
                new InCondition(table.TableColumns["Cg_Module"], new int[] { 4 }));
            ((List<iWhereCondition>)selector.Conditions).Add(
                new Condition(table.TableColumns["Year_CN"]
                    , ConditionalOperator.Equal, new Literal(pYear_CN)));
            // SetExp_CommnItems splits these Other rows into their groups. The filter on module 4
            // and the year mirrors the main select.
            lInfo.SetExp_CommnItems((Anx_Cg_Othr[])exe.ExecuteSelect(selector));

            // The speculation note is stored under BpSI, apart from the three capital gains
            // notes.
            lInfo.AnxNotes = GetAnxNotes(exe, pCustId, eModules.BpSI.ToString());
            lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 5, 1 });
            lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 5, 1 });
           
            return lInfo;

        }   //Middle tier call ends
        #endregion


        /// <summary>
        /// <b> SiSave :  function calls to the middle tier </b> <br/>
        /// There can be multiple arguments in the call to the middletier API<br/>
        /// </summary>
        /// <returns> not ~ currently void </returns>
        /// <examples><code lang="C#">//Example
        /// SiSave( mSessionKey, pCustId, myInestance );
        /// </code></examples>
        public void SiSave(long pSessionKey, long pCustId, SpecInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<SpecInfo> execSspfr = 
                new SetupVoidExecutorSessCustInfo<SpecInfo>(
                    pSessionKey, mSsnMgr, "Save Specu.Incm", pCustId, pInfo,
				    new DlgCustInfo<SpecInfo>(SiSave));
            sLogger.Debug("saving Speculation Income custId" + pCustId);
            execSspfr.Execute();
            sLogger.Debug("saving Speculation Income complete");
        }



        /// <summary>
        /// <b> SiSave : Business Logic <br/>
        /// </summary>
        /// <returns> void </returns>
        /// <examples><code lang="C#">//Example
        /// SiSave(exe, pCustId, myInstance);
        /// </code></examples>
        private void SiSave(iExecutor exe, long pCustId, SpecInfo pInfo)
        {
            iTable table = exe.GetTable(typeof(Anx_Cg_Mn));
            iDelete deleteor = GetDeleteByCustIdDeletor(exe, typeof(Anx_Cg_Mn), pCustId);
            ((List<iWhereCondition>)deleteor.Conditions).Add(
                new Condition(table.TableColumns["Year_CN"]
	                , ConditionalOperator.Equal, pInfo.Year_CN));
            ((List<iWhereCondition>)deleteor.Conditions).Add(
                new Condition(table.TableColumns["Cg_Module"]
	                , ConditionalOperator.Equal, 4 ));
            // The delete matches only Cg_Module 4 for this Year_CN, which is the same scope
            // SiRetrieve reads. Capital gains rows (modules 1 to 3) and other years of the same
            // customer stay as they are. Widening this filter would erase data that CgSave owns.
            exe.ExecuteInsUpdDel(deleteor);
            // The note goes together with the rows. It is reinserted below only when it has
            // content.
            exe.Delete(new object[] { pInfo.AnxNotes });
            
            List<object> lObjVec = new List<object>();
            lObjVec.AddRange(pInfo.MainItems);
            // GetCommonExpZeroRow is called only when common expenses exist, so a save with no
            // common expense adds no extra main row.
            if( pInfo.CommonExp.Length > 0 )
            {
                lObjVec.AddRange(Anx_Cg_Mn.GetCommonExpZeroRow(pInfo.CommonExp, pCustId, pInfo.Year_CN));
            }
            foreach (Anx_Cg_Mn item in pInfo.MainItems)
            {
                lObjVec.AddRange(item.IndividualExpenses);
            }
            lObjVec.AddRange(pInfo.CommonExp);
            AddAnxNoteIfContent(lObjVec, pInfo.AnxNotes);
            // Main rows come first, then the extra common row, then per-item expenses, then the
            // common expenses and the note.
            exe.Insert(lObjVec.ToArray());
        }   //Middle tier call ends.

        /// <summary>
        /// <b> CgRetrieve :  function calls to the middle tier </b> <br/>
        /// There can be multiple arguments in the call to the middletier API<br/>
        /// </summary>
        /// <returns> CgInfo : returns CgInfo</returns>
        /// <examples><code lang="C#">//Example
        /// CgRetrieve (mSessionKey, pCustId, pYear_CN);
        /// </code></examples>
        public CgInfo CgRetrieve(long pSessionKey, long pCustId, int pYear_CN)
        {
            // The year is passed through so only rows of pYear_CN are read.
            SetupInfoExecutorSessCustMode<CgInfo> execSspfr = new SetupInfoExecutorSessCustMode<CgInfo>(
                pSessionKey, this.mSsnMgr, "Retrieve", pCustId, pYear_CN, new InfoDlgCustMode<CgInfo>(CgRetrieve));
            sLogger.Debug("retrieving cgains custId" + pCustId);
            execSspfr.Execute();
            sLogger.Debug("retrieving cgains complete");
            return execSspfr.Info;

        }

        /// <summary>
        /// <b> CgRetrieve : Business Logic <br/>
        /// </summary>
        /// <returns> CgInfo </returns>
        /// <examples><code lang="C#">//Example
        /// CgRetrieve(exe, pCustId, pYear_CN);
        /// </code></examples>
        private CgInfo CgRetrieve(iExecutor exe, long pCustId, int pYear_CN)
        {
            // The year set here is the one CgSave later uses to scope its delete.
            CgInfo lInfo = new CgInfo(pYear_CN);

            iTable table = exe.GetTable(typeof(Anx_Cg_Mn));
            iSelect selector = GetFindByCustIdSelector(exe, typeof(Anx_Cg_Mn), pCustId);
            ((List<iWhereCondition>)selector.Conditions).Add(
                new InCondition(table.TableColumns["Cg_Module"], new int[] { 2, 1, 3 }));
            ((List<iWhereCondition>)selector.Conditions).Add(
                new Condition(table.TableColumns["Cg_Ctr"]
	                , ConditionalOperator.NotEqual, new Literal(0)));
            ((List<iWhereCondition>)selector.Conditions).Add(
                new Condition(table.TableColumns["Year_CN"]
                    , ConditionalOperator.Equal, new Literal(pYear_CN)));
            lInfo.MainItems = (Anx_Cg_Mn[])exe.ExecuteSelect(selector);

            table = exe.GetTable(typeof(Anx_Cg_Othr));
            selector = GetFindByCustIdSelector(exe, typeof(Anx_Cg_Othr), pCustId);
            ((List<iWhereCondition>)selector.Conditions).Add(
                new InCondition(table.TableColumns["Cg_Module"], new int[] { 2, 1, 3 }));
            ((List<iWhereCondition>)selector.Conditions).Add(
                new Condition(table.TableColumns["Year_CN"]
                    , ConditionalOperator.Equal, new Literal(pYear_CN)));
            // The Other rows for modules 1 to 3 of this year go to SetOtherItems to be split into
            // their lists.
            lInfo.SetOtherItems((Anx_Cg_Othr[])exe.ExecuteSelect(selector));

            // Capital gains keeps three separate notes, one per module key, and CgSave deletes and
            // reinserts each one.
            lInfo.AnxNotesSt = GetAnxNotes(exe, pCustId, eModules.CgST.ToString());
            lInfo.AnxNotesLt = GetAnxNotes(exe, pCustId, eModules.CgLT.ToString());
            lInfo.AnxNotesXi = GetAnxNotes(exe, pCustId, eModules.CgXI.ToString());

            lInfo.MasterAnxNotes = FindMstAnxNotesByModule(exe, new int[] { 5, 1 });
            lInfo.MasterParticNotes = FindMstParticNotesByModule(exe, new int[] { 5, 1 });
            
            return lInfo;
        }   //Middle tier call ends

        /// <summary>
        /// <b> CgSave : function calls to the middle tier </b> <br/>
        /// There can be multiple arguments in the call to the middletier API<br/>
        /// </summary>
        /// <returns> not ~ currently void </returns>
        /// <examples><code lang="C#">//Example
        /// CgSave(mSessionKey, pCustId, myInestance);
        /// </code></examples>
        public void CgSave(long pSessionKey, long pCustId, CgInfo pInfo)
        {
            SetupVoidExecutorSessCustInfo<CgInfo> execSspfr = new SetupVoidExecutorSessCustInfo
                <CgInfo>(pSessionKey, this.mSsnMgr, "Save Cg", pCustId, pInfo,
				new DlgCustInfo<CgInfo>(CgSave));
            sLogger.Debug("saving CGains custId" + pCustId);
            execSspfr.Execute();
            sLogger.Debug("saving CGains complete");
        }



        /// <summary>
        /// <b> CgSave : Business Logic <br/>
        /// </summary>
        /// <returns> void </returns>
        /// <examples><code lang="C#">//Example
        /// CgSave(exe, pCustId, myInstance);
        /// </code></examples>
        private void CgSave(iExecutor exe, long pCustId, CgInfo pInfo)
        {
            iTable table = exe.GetTable(typeof(Anx_Cg_Mn));
            iDelete deleteor = GetDeleteByCustIdDeletor(exe, typeof(Anx_Cg_Mn), pCustId);
            ((List<iWhereCondition>)deleteor.Conditions).Add(
                new Condition(table.TableColumns["Year_CN"]
	                , ConditionalOperator.Equal, pInfo.Year_CN));
            ((List<iWhereCondition>)deleteor.Conditions).Add(
                new Condition(table.TableColumns["Cg_Module"]
	                , ConditionalOperator.NotEqual, 4));
            // Speculation income stores its rows in the same Anx_Cg_Mn table under Cg_Module 4,
            // and SiSave deletes only that module. Filtering on Cg_Module not equal to 4 lets the
            // two saves share one table per year without wiping each other's rows. A row here with
            // a module other than 1, 2, 3 or 4 would also be deleted, yet CgRetrieve never returns
            // it.
            exe.ExecuteInsUpdDel(deleteor);

            // All three notes (long term, short term, exceptional) are deleted in one call. Each
            // is then reinserted only if it has content, as done below.
            exe.Delete(new object[] { pInfo.AnxNotesLt, pInfo.AnxNotesSt, pInfo.AnxNotesXi });

            List<object> lMasterObjVec = new List<object>();
            lMasterObjVec.AddRange(pInfo.MainItems);
            // One extra row is built from all three Other lists together, and only when at least
            // one of them is non-empty. When CommonExp, DmdGainST and DmdGainLT are all empty, no
            // such row is added. The lists are still inserted themselves further down.
            if (pInfo.CommonExp.Length > 0 || pInfo.DmdGainST.Length > 0 || pInfo.DmdGainLT.Length > 0)
            {
                List<Anx_Cg_Othr> lObjVec = new List<Anx_Cg_Othr>();
                lObjVec.AddRange(pInfo.CommonExp);
                lObjVec.AddRange(pInfo.DmdGainST);
                lObjVec.AddRange(pInfo.DmdGainLT);
                // This row is placed right after the main items and before any child rows, so the
                // insert array lists all Anx_Cg_Mn rows first.
                lMasterObjVec.AddRange(Anx_Cg_Mn.GetCommonExpZeroRow(lObjVec.ToArray(), pCustId, pInfo.Year_CN));
            }
            // The count logged here is the number of objects collected before the child rows are
            // added.
            sLogger.Debug(" aftr obj:" + lMasterObjVec.Count);
            
            // The long-term and short-term deductions and the individual expenses of each main
            // item follow all main rows. Any null collection here throws and aborts the save.
            foreach (Anx_Cg_Mn item in pInfo.MainItems)
            {
                lMasterObjVec.AddRange(item.Deduction_LT);
                lMasterObjVec.AddRange(item.Deduction_ST);
                lMasterObjVec.AddRange(item.IndividualExpenses);
            }
            lMasterObjVec.AddRange(pInfo.CommonExp);
            lMasterObjVec.AddRange(pInfo.DmdGainST);
            lMasterObjVec.AddRange(pInfo.DmdGainLT);
            AddAnxNoteIfContent(lMasterObjVec, pInfo.AnxNotesSt);
            AddAnxNoteIfContent(lMasterObjVec, pInfo.AnxNotesLt);
            AddAnxNoteIfContent(lMasterObjVec, pInfo.AnxNotesXi);
            // The order of the array is main rows, the extra common row, per-item deductions and
            // expenses, the Other lists, then the notes.
            exe.Insert(lMasterObjVec.ToArray());
        }   //Middle tier call ends.

        #endregion

	}   //Class Ends here
}//Namespace Ends here
