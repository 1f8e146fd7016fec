/*
 * Lets remote callers work on server files and data once their session key is valid. They can read
 * and write files in the common repository folder, run a whole-database backup or restore through
 * the server singleton, and export or import one customer's data as a single binary blob. Most
 * public methods either call CheckSession or pass the key with mSsnMgr to a Setup… wrapper whose
 * Execute calls a private overload that receives an iExecutor. Every caller-supplied file name
 * goes through FolderFilePath, so it cannot leave its folder. FileRestore writes each section back
 * under the target customer id. It rebuilds financial-analysis keys in a fixed order: groups
 * first, then accounts pointed at the new group ids, then transactions and depreciation pointed at
 * the new account codes.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Data;

using cyraVel.Common0708;
using Constants = cyraVel.Common0708.Constants;
using cyraVel.Library0708;

using abstraction.tattva;
using abstraction.tattva.sql;

using sellaVex.Library;
using cs_Fa.Library0708;

namespace cyraVel.EnterpriseService0708 {    
    partial class RemoteServer : MarshalByRefObject, iEnterpriseRemoteServer, iEnterpriseRemoteBillingServer, iEnterpriseRemoteFaServer, iBasicEnterpriseRemoteServer {

        #region <Object Management>

        /// <summary>
        /// Packs the session key, mSsnMgr, the action label, the type and the private overload
        /// below into a SetupReturnExeParam. After Execute, the result is taken from mReturnValue.
        /// </summary>
        public Array RetrieveAllData(long pSessionKey, Type pType) {
            SetupReturnExeParam<Array, Type> sret = new SetupReturnExeParam<Array,Type>(pSessionKey, mSsnMgr, "retrieving", pType, new ReturnDlgParam<Array, Type>(RetrieveAllData));
            sret.Execute();
            return sret.mReturnValue;
        }

        /// <summary>
        /// Runs an unfiltered select for pType on the executor that the wrapper hands in, so the
        /// array holds every stored row of that type.
        /// </summary>
        private Array RetrieveAllData(iExecutor exe, Type pType) {
            return exe.ExecuteSelect(pType);
        }

        #endregion </Object Management>

        #region <File Saving with Enterprise Service>

        /// <summary>
        /// With pOverwrite true, FileMode.Create truncates any existing file. With it false,
        /// FileMode.CreateNew raises an IOException if the file exists. That IOException, like a
        /// name rejected by FolderFilePath, is rethrown as RemoteServerException. Exceptions that
        /// are not IOException, such as a null pFileData, pass through unwrapped.
        /// </summary>
        public void SaveFileWithServer(long pSessionKey, string pName, Byte[] pFileData, bool pOverwrite) {
            CheckSession(pSessionKey);
            FileStream lStream = null;
            try {
                FileMode lFileMode = pOverwrite ? FileMode.Create : FileMode.CreateNew;
                String lFullName = FolderFilePath(Constants.PathRepoCommon, "the common repository", pName);
                lStream = new FileStream(lFullName, lFileMode);
                lStream.Write(pFileData, 0, pFileData.Length);
            }catch(IOException lEx) {
                throw new RemoteServerException("Exception Saving File", lEx);
            }finally {
                if (lStream != null) {
                    try {
                        lStream.Flush();
                        lStream.Close();
                    }catch {}
                }
            }
        }

        /// <summary>
        /// Unlike CheckSession, an invalid key makes this method return silently instead of
        /// throwing. A file that does not exist is not an error either. The path is resolved before
        /// the try, so a name outside the repository surfaces as a raw IOException, not a
        /// RemoteServerException.
        /// </summary>
        public void DeleteOpFileFromServer(long pSessionKey, String sFileNm) {
            Boolean lContinue = false;
            // Takes the same lock on mSsnMgr that CheckSession, Backup and Restore take, so the
            // validity check cannot interleave with a restore clearing the sessions.
            lock (mSsnMgr) {
                lContinue = mSsnMgr.isSessionValid(pSessionKey);
            }
            if (lContinue) {
                FileInfo lFileInfo = new FileInfo(FolderFilePath(Constants.PathRepoCommon, "the common repository", sFileNm));
                try {
                    if (lFileInfo.Exists) {
                        lFileInfo.Delete();
                    }
                }catch(Exception lEx) {
                    throw new RemoteServerException("Could not delete Output File", lEx);
                }
            }
        }

        /// <summary>
        /// Lists only the files directly inside the repository folder, with no subfolders, sorted
        /// by name. A missing folder raises DirectoryNotFoundException, which is an IOException, so
        /// the caller receives it as RemoteServerException.
        /// </summary>
        public ServerFileInfo[] GetFilesSavedWithServer(long pSessionKey) {
            CheckSession(pSessionKey);
            List<ServerFileInfo> lFilesInfo = new List<ServerFileInfo>();
            try {                
                DirectoryInfo lDirInfo = new DirectoryInfo(Constants.PathRepoCommon);
                
                FileInfo[] lFilesArray = lDirInfo.GetFiles();
                foreach (FileInfo lOneFile in lFilesArray) {
                    lFilesInfo.Add(new ServerFileInfo(lOneFile));
                }
            } catch (IOException lEx) {
                throw new RemoteServerException("Could not obtain Files List", lEx);
            }
            // Sorts in place through the Comparison delegate below before the list is copied to an
            // array.
            lFilesInfo.Sort(SortFilesByName);
            return lFilesInfo.ToArray();
        }

        /// <summary>
        /// Uses culture-sensitive string.CompareTo on Name. A null Name on the first argument
        /// throws NullReferenceException.
        /// </summary>
        public int SortFilesByName(ServerFileInfo lFirst, ServerFileInfo lSecond) {
            return lFirst.Name.CompareTo(lSecond.Name);
        }

        /// <summary>
        /// Throws InvalidSessionException for an unknown or expired key. The lock on mSsnMgr is the
        /// one every session access in this class takes.
        /// </summary>
        private void CheckSession(long pSessionKey) {
            lock (mSsnMgr) {
                if (!mSsnMgr.isSessionValid(pSessionKey)) {
                    throw new InvalidSessionException();
                }
            }
        }

        /// <summary>
        /// Resolves pName under pFolder and rejects anything that escapes it. For example, with
        /// folder "repo" and name "a.txt", lBase is "&lt;cwd&gt;/repo/" and lFull is
        /// "&lt;cwd&gt;/repo/a.txt", which passes. The name "../x" resolves to "&lt;cwd&gt;/x" and
        /// fails the prefix test. An empty name resolves to lBase itself and fails the length test.
        /// </summary>
        private static String FolderFilePath(String pFolder, String pFolderDesc, String pName) {
            // The trailing separator on lBase keeps a sibling such as "repo2/…" from passing the
            // prefix test that "repo" alone would pass.
            String lBase = Path.GetFullPath(pFolder + Path.DirectorySeparatorChar);
            String lFull = Path.GetFullPath(pFolder + Path.DirectorySeparatorChar + pName);
            // The comparison ignores case, so a path differing from the folder only in letter case
            // is still accepted as inside it.
            if (!lFull.StartsWith(lBase, StringComparison.OrdinalIgnoreCase) || lFull.Length <= lBase.Length) {
                throw new IOException("File name is outside " + pFolderDesc + ": " + pName);
            }
            return lFull;
        }

        /// <summary>
        /// Sizes the buffer from FileInfo.Length, then fills it with one Read call. Any failure is
        /// rethrown as RemoteServerException, including a rejected name and the
        /// FileNotFoundException that Length raises for a missing file. The empty initial array is
        /// therefore never returned.
        /// </summary>
        public Byte[] GetFileFromServer(long pSessionKey, String pName) {
            CheckSession(pSessionKey);
            Byte[] FileData = new Byte[0];
            FileStream lStream = null;
            try {                
                String lSearchPattern = FolderFilePath(Constants.PathRepoCommon, "the common repository", pName);
                FileInfo lFileInfo = new FileInfo(lSearchPattern);
                FileData = new Byte[lFileInfo.Length];
                lStream = new FileStream(lFileInfo.FullName, FileMode.Open);
                lStream.Read(FileData, 0, FileData.Length);
            }catch(Exception lEx) {
                throw new RemoteServerException("Exception reading File", lEx);
            }finally {
                if (lStream != null) {
                    try {
                        lStream.Close();
                    }catch {}
                }
            }
            return FileData;
        }

        #endregion </File Saving with Enterprise Service>

        #region <remote backup and restore>

        /// <summary>
        /// Validates the target name before any backup work, so a bad name fails fast. The bytes
        /// returned are read from the path built from pOptions.mFilename, so Server.Instance.Backup
        /// must have written its output to that file in the backup folder.
        /// </summary>
        public Byte[] Backup(long pSessionKey, BackupOptions pOptions) {
            CheckSession(pSessionKey);
            String lBkpName;
            try {
                lBkpName = FolderFilePath(Constants.PathBackup, "the backup folder", pOptions.mFilename);
            } catch (IOException lEx) {
                throw new RemoteServerException("Exception Saving File", lEx);
            }

            // Holding the session-manager lock means no session check, restore or other backup
            // runs while the backup is taken.
            lock (mSsnMgr) {                
                Server.Instance.Backup(pOptions);
            }
            
            Byte[] lFileData = new Byte[0];
            FileStream lStream = null;
            try {
                FileInfo lFileInfo = new FileInfo(lBkpName);
                lFileData = new Byte[lFileInfo.Length];
                lStream = new FileStream(lFileInfo.FullName, FileMode.Open);
                lStream.Read(lFileData, 0, lFileData.Length);
             } catch(Exception lEx) {
                throw new RemoteServerException("Exception Saving File", lEx);
             } finally {
                if (lStream != null) {
                    try {
                        lStream.Close();
                    } catch {}
                }
            }
            return lFileData;
        }

        /// <summary>
        /// Feeds the uploaded bytes to the server's restore as a MemoryStream. Every session is
        /// then dropped, including the caller's, so the caller must log in again before its next
        /// call.
        /// </summary>
        public void Restore(long pSessionKey, RestoreOptions pOptions, Byte[] pFileBytes) {
            CheckSession(pSessionKey);
            // Restore and Clear share one lock, so no CheckSession can see a session between the
            // data being replaced and the sessions being cleared.
            lock (mSsnMgr) {
                MemoryStream lStream = new MemoryStream(pFileBytes);
                Server.Instance.Restore(pOptions, lStream);

                //  Since the all data loaded from the backup would lead the Sessions to become invalid, we clear the sessions.
                mSsnMgr.Clear();
            }
        }

        #endregion </remote backup and restore>

        #region <Billing>

        /// <summary>
        /// Both column arrays travel as one info argument: iColumns is element 0 and pOrder is
        /// element 1 of the jagged array, with the where-conditions as the second info. The result
        /// is read from Info after Execute.
        /// </summary>
        public DataTable MisRep(Int64 pSessionKey, iColumn[] iColumns, iWhereCondition[] iWhereConditions, iColumn[] pOrder) {
            SetupInfoExecutorInfoInfo<DataTable, iColumn[][], iWhereCondition[]> siri = new SetupInfoExecutorInfoInfo<DataTable, iColumn[][], iWhereCondition[]>(pSessionKey, mSsnMgr, "mis rep", new iColumn[][] {iColumns, pOrder}, iWhereConditions, new InfoDlgInfoInfo<DataTable, iColumn[][], iWhereCondition[]>(MisRep));
            siri.Execute();
            return siri.Info;
        }

        #endregion </Billing>

        #region <Financial Analysis>

        /// <summary>
        /// Routes the call through SetupVoidExecutorSessInfo, which gets the session key, mSsnMgr
        /// and the executor-taking overload below.
        /// </summary>
        public void FileRestore(long pSessionKey, FileRestoreOptions pOptions) {
            SetupVoidExecutorSessInfo<FileRestoreOptions> svei = new SetupVoidExecutorSessInfo<FileRestoreOptions>(pSessionKey, mSsnMgr, "Restoring File", pOptions, new DlgInfo<FileRestoreOptions>(FileRestore));
            svei.Execute();
        }

        /// <summary>
        /// Deserializes a SingleFileInfo, the blob that FileBackup produces. It then either creates
        /// a new client or updates an existing one, and saves every section under the resulting
        /// customer id. A null section is replaced by a freshly constructed one, so its save still
        /// runs for this customer. Apart from the Fa_Cly_Misc lists and the financial-analysis
        /// group, account, transaction and depreciation data, which are each skipped when their
        /// list is absent, each section is stamped with the id and saved in turn.
        /// </summary>
        public void FileRestore(iExecutor exe, FileRestoreOptions pOptions) {
            MemoryStream lStream = new MemoryStream(pOptions.Data);
            BinarySerializer<SingleFileInfo> lDeserializer = new BinarySerializer<SingleFileInfo>();
            SingleFileInfo lFileInfo = lDeserializer.Deserialize(lStream);

            // Without Overwrite, Cust_Id and Grp_Id are set to -1 so ClientSave stores a new
            // client under pOptions.CustCd. The id it returns replaces pOptions.CustId, and every
            // later step uses that value. With Overwrite, the client row for the supplied
            // pOptions.CustId is updated instead.
            if (!pOptions.Overwrite) {
                lFileInfo.Client.Cust_Id = -1;
                lFileInfo.Client.Cust_Cd = pOptions.CustCd;
                lFileInfo.Client.Grp_Id = -1;
                pOptions.CustId = this.ClientSave(exe, lFileInfo.Client);
            } else {
                lFileInfo.Client.Cust_Id = pOptions.CustId;
                lFileInfo.Client.Cust_Cd = pOptions.CustCd;
                lFileInfo.Client.Grp_Id = -1;
                this.ClientUpdate(exe, lFileInfo.Client);
            }

            //  This is basic to the software projecct rather then Module. Hence though the Geninfo belongs to a given Module but module number is not kept
            //  as part to its primary key, hence it need not be cleared.
            //  general information
            if (lFileInfo.ClyGiInfo == null)
                lFileInfo.ClyGiInfo = new GiClyInfo();

            // The general-information record is stamped with the customer id that the client step
            // settled on.
            lFileInfo.ClyGiInfo.SetCustId(pOptions.CustId);
            this.GenInfoSave(exe, pOptions.CustId, lFileInfo.ClyGiInfo);

            if (lFileInfo.Salary == null)
                lFileInfo.Salary = new SalaryInfo();
            lFileInfo.Salary.SetNumbering(pOptions.CustId);
            this.SalarySave(exe, pOptions.CustId, lFileInfo.Salary);

            // The 1 and 2 given to the two HpInfo defaults keep HpS and HpO apart in the same way
            // SopSave and OhpSave do.
            if (lFileInfo.HpS == null)
                lFileInfo.HpS = new HpInfo(1);
            lFileInfo.HpS.SetNumbering(pOptions.CustId);
            this.SopSave(exe, pOptions.CustId, lFileInfo.HpS);

            if (lFileInfo.HpO == null)
                lFileInfo.HpO = new HpInfo(2);
            lFileInfo.HpO.SetNumbering(pOptions.CustId);
            this.OhpSave(exe, pOptions.CustId, lFileInfo.HpO);

            if (lFileInfo.Bp == null) {
                lFileInfo.Bp = new BpInfo();
            }
            lFileInfo.Bp.SetNumbering(pOptions.CustId);
            this.BpSave(exe, pOptions.CustId, lFileInfo.Bp);
                        
            // The defaults use 1 for the current record and 2 for the previous one, the same
            // numbers FileBackup passes to SiRetrieve. A section missing from the blob therefore
            // lands in the slot it would have been read from. The same pairing holds for CgInfo,
            // ItFaInfo and FbtInfo below.
            if (lFileInfo.SpecI_Cur == null) {
                lFileInfo.SpecI_Cur = new SpecInfo(1);
            }
            lFileInfo.SpecI_Cur.SetDefaults(pOptions.CustId);
            this.SiSave(exe, pOptions.CustId, lFileInfo.SpecI_Cur);

            if (lFileInfo.SpecI_Prv == null) {
                lFileInfo.SpecI_Prv = new SpecInfo(2);
            }
            lFileInfo.SpecI_Prv.SetDefaults(pOptions.CustId);
            this.SiSave(exe, pOptions.CustId, lFileInfo.SpecI_Prv);

            if (lFileInfo.PntrBenf == null) {
                lFileInfo.PntrBenf = new PtnrBInfo();
            }
            lFileInfo.PntrBenf.SetCustId_Ctr(pOptions.CustId);
            this.PtnrBSave(exe, pOptions.CustId, lFileInfo.PntrBenf);

            if (lFileInfo.Spf == null) {
                lFileInfo.Spf = new SpfInfo(eModules.BpSPF.ToString());
            }
            lFileInfo.Spf.SetCustIdModule(pOptions.CustId);
            this.SpfSave(exe, pOptions.CustId, lFileInfo.Spf);

            if (lFileInfo.Urf == null) {
                lFileInfo.Urf = new UrfInfo();
            }
            lFileInfo.Urf.SetCustIdModule(pOptions.CustId);
            this.UrfSave(exe, pOptions.CustId, lFileInfo.Urf);

            if (lFileInfo.PrsmIncm == null) {
                lFileInfo.PrsmIncm = new PiInfo();
            }
            lFileInfo.PrsmIncm.SetCustIdCtr(pOptions.CustId);
            this.PiSave(exe, pOptions.CustId, lFileInfo.PrsmIncm);

            if (lFileInfo.CgCur == null) {
                lFileInfo.CgCur = new CgInfo(1);
            }
            lFileInfo.CgCur.SetNumbering(pOptions.CustId);
            this.CgSave(exe, pOptions.CustId, lFileInfo.CgCur);

            if (lFileInfo.CgPrv == null) {
                lFileInfo.CgPrv = new CgInfo(2);
            }
            lFileInfo.CgPrv.SetNumbering(pOptions.CustId);
            this.CgSave(exe, pOptions.CustId, lFileInfo.CgPrv);

            if (lFileInfo.CgDi == null) {
                lFileInfo.CgDi = new CgDiInfo();
            }
            lFileInfo.CgDi.SetCustId_Ctr(pOptions.CustId);
            this.CgDiSave(exe, pOptions.CustId, lFileInfo.CgDi);

            if (lFileInfo.Ifos == null) {
                lFileInfo.Ifos = new IfosInfo();
            }
            lFileInfo.Ifos.SetCustId_Ctr(pOptions.CustId);
            this.IfosSave(exe, pOptions.CustId, lFileInfo.Ifos);

            if (lFileInfo.Duc6a == null) {
                lFileInfo.Duc6a = new D6aInfo();
            }
            lFileInfo.Duc6a.SetCustId_Ctr(pOptions.CustId);
            this.D6aSave(exe, pOptions.CustId, lFileInfo.Duc6a);

            if (lFileInfo.Xi == null) {
                lFileInfo.Xi = new XmptIncmInfo();
            }
            lFileInfo.Xi.SetCustIdModule(pOptions.CustId);
            this.XmptIncmSave(exe, pOptions.CustId, lFileInfo.Xi);

            if (lFileInfo.Xi11 == null) {
                lFileInfo.Xi11 = new Xmpt11Info();
            }
            lFileInfo.Xi11.SetCustIdModule(pOptions.CustId);
            this.Xmpt11Save(exe, pOptions.CustId, lFileInfo.Xi11);

            if (lFileInfo.AgriAop == null) {
                lFileInfo.AgriAop = new AgrAopInfo();
            }
            lFileInfo.AgriAop.SetCustIdModule(pOptions.CustId);
            this.AgrAopSave(exe, pOptions.CustId, lFileInfo.AgriAop);

            if (lFileInfo.Minor == null) {
                lFileInfo.Minor = new MinorInfo();
            }
            lFileInfo.Minor.SetNumbering(pOptions.CustId);
            this.MinorSave(exe, pOptions.CustId, lFileInfo.Minor);
                        
            if (lFileInfo.Ast_Tax == null) {
                lFileInfo.Ast_Tax = new AstPdInfo();
            }
            //  Ast Tax
            if (!UtilsString.HasDate(lFileInfo.Ast_Tax.TxSec234_AB.Chln_Dt_Str) && !UtilsString.HasDate(lFileInfo.Ast_Tax.TxSec234_AB.Chq_Dt_Str))
                lFileInfo.Ast_Tax.TxSec234_AB = null;
            // Before AstPdSave, TxSec234_AB is replaced by null when it has neither a challan date
            // nor a cheque date, and PreprdBy is replaced by null when Drawn_On has no content.
            // Both checks read the sub-objects, so they must be non-null here.
            if (!UtilsString.HasContent(lFileInfo.Ast_Tax.PreprdBy.Drawn_On))
                lFileInfo.Ast_Tax.PreprdBy = null;
            lFileInfo.Ast_Tax.SetCustId_Ctr(pOptions.CustId);
            AstPdSave(exe, pOptions.CustId, lFileInfo.Ast_Tax);

            //  Tds Salary
            if (lFileInfo.Tds_Salary == null) {
                lFileInfo.Tds_Salary = new TdsSalInfo();
            }
            lFileInfo.Tds_Salary.SetCustId_Ctr(pOptions.CustId);
            TdsSal_Save(exe, pOptions.CustId, lFileInfo.Tds_Salary);

            //  Challan
            if (lFileInfo.Chlln == null) {
                lFileInfo.Chlln = new ChllnInfo();
            }
            // The income-tax challan uses module 2, both in the numbering call and in
            // Chlln_Module. This matches ChllnRetrieve(…, 2) in FileBackup.
            lFileInfo.Chlln.SetCustId_Ctr(pOptions.CustId, 2);
            lFileInfo.Chlln.Chlln_Module = 2;
            ChllnSave(exe, pOptions.CustId, lFileInfo.Chlln);

            //  Common Docs
            if (lFileInfo.DocsList == null) {
                lFileInfo.DocsList = new DocsInfo();
            }
            lFileInfo.DocsList.SetCustId_Module(pOptions.CustId);
            this.DocsSave(exe, pOptions.CustId, lFileInfo.DocsList);

            //  Advance Calculation
            if (lFileInfo.AdvCal == null) {
                lFileInfo.AdvCal = new AdvTxCalInfo();
            }
            lFileInfo.AdvCal.SetDefaults(pOptions.CustId);
            this.AdvTxCalSave(exe, pOptions.CustId, lFileInfo.AdvCal);

            //  Unabsorbed Loss
            if (lFileInfo.UnAbsLoss == null) {
                lFileInfo.UnAbsLoss = new UalInfo();
            }
            lFileInfo.UnAbsLoss.SetCustId_AssYr(pOptions.CustId);
            this.UnaLossSave(exe, pOptions.CustId, lFileInfo.UnAbsLoss);

            //  Annexure final values
            this.DeleteByCustId(exe, typeof(Anx_Fnl_Vals), pOptions.CustId);
            // The delete just above runs even when FnlVals is null. A blob without final values
            // therefore leaves the customer with none. When values are present, they are re-keyed
            // and inserted in one call.
            if (lFileInfo.FnlVals != null) {
                foreach (Anx_Fnl_Vals lOneFnl in lFileInfo.FnlVals) {
                    lOneFnl.Cust_Id = pOptions.CustId;
                }
                exe.Insert(lFileInfo.FnlVals);
            }
            
            //  Income Tax Fa Details
            if (lFileInfo.ItFaCurr == null) {
                lFileInfo.ItFaCurr = new ItFaInfo(1);
            }
            lFileInfo.ItFaCurr.SetDefaults(pOptions.CustId);
            this.ItFaSave(exe, pOptions.CustId, lFileInfo.ItFaCurr);

            if (lFileInfo.ItFaNext == null) {
                lFileInfo.ItFaNext = new ItFaInfo(2);
            }
            lFileInfo.ItFaNext.SetDefaults(pOptions.CustId);
            this.ItFaSave(exe, pOptions.CustId, lFileInfo.ItFaNext);
                        
            if (lFileInfo.InwOutw == null) {
                lFileInfo.InwOutw = new InOutInfo();
            }
            lFileInfo.InwOutw.SetCustId_Ctr(pOptions.CustId);
            this.InOutSave(exe, pOptions.CustId, lFileInfo.InwOutw);

            if (lFileInfo.FbtCur == null) {
                lFileInfo.FbtCur = new FbtInfo(1);
            }
            lFileInfo.FbtCur.SetDefaults(pOptions.CustId);
            this.FbtSave(exe, pOptions.CustId, lFileInfo.FbtCur);

            if (lFileInfo.FbtPrv == null) {
                lFileInfo.FbtPrv = new FbtInfo(2);
            }
            lFileInfo.FbtPrv.SetDefaults(pOptions.CustId);
            this.FbtSave(exe, pOptions.CustId, lFileInfo.FbtPrv);

            if (lFileInfo.FbtChlln == null) {
                lFileInfo.FbtChlln = new ChllnInfo();
            }
            lFileInfo.FbtChlln.SetCustId_Ctr(pOptions.CustId, 3);
            lFileInfo.FbtChlln.Chlln_Module = 3;
            this.ChllnSave(exe, pOptions.CustId, lFileInfo.FbtChlln);

            //  Service Tax
            if (lFileInfo.STaxMst == null) {
                lFileInfo.STaxMst = new STaxMstInfo();
            }
            lFileInfo.STaxMst.SetCustId(pOptions.CustId);
            this.STxMstSave(exe, pOptions.CustId, lFileInfo.STaxMst);

            if (lFileInfo.STaxChln == null) {
                lFileInfo.STaxChln = new STaxChllnInfo();
            }
            lFileInfo.STaxChln.SetCustId_Ctr(pOptions.CustId);
            this.STaxChllnSave(exe, pOptions.CustId, lFileInfo.STaxChln);

            if (lFileInfo.STaxRet == null) {
                lFileInfo.STaxRet = new SrvcTaxRetInfo();
            }
            lFileInfo.STaxRet.SetNumbering(pOptions.CustId);
            this.SrvcTaxRetSave(exe, pOptions.CustId, lFileInfo.STaxRet);
            
            //  Financial Analysis

            //  Fa_Cly_Misc
            if (lFileInfo.FaClyMiscCur != null && lFileInfo.FaClyMiscCur.FaClyMisc != null) {
                // Each misc row is re-keyed to the target customer. That year's existing rows are
                // then deleted and the new ones inserted. If the blob has no list for a year, that
                // year's stored rows are left untouched.
                foreach (Fa_Cly_Misc lOneFaMisc in lFileInfo.FaClyMiscCur.FaClyMisc) {
                    lOneFaMisc.Cust_Id = pOptions.CustId;
                }
                this.FaMiscDelete(exe, pOptions.CustId, lFileInfo.FaClyMiscCur);
                exe.Insert(lFileInfo.FaClyMiscCur.FaClyMisc);
            }

            if (lFileInfo.FaClyMiscNxt != null && lFileInfo.FaClyMiscNxt.FaClyMisc != null) {
                foreach (Fa_Cly_Misc lOneFaMisc in lFileInfo.FaClyMiscNxt.FaClyMisc) {
                    lOneFaMisc.Cust_Id = pOptions.CustId;
                }
                this.FaMiscDelete(exe, pOptions.CustId, lFileInfo.FaClyMiscNxt);
                exe.Insert(lFileInfo.FaClyMiscNxt.FaClyMisc);
            }

            //  Fa_Cly_Group
            Dictionary<Int64, Int64> lGrpIdTrkCur = new Dictionary<long, long>();
            // Each group is inserted with Fa_Grp_Id = -1 so the database assigns a new key, and
            // the old-to-new pair is recorded. For example, backup group 7 might become group 42,
            // giving lGrpIdTrkCur[7] = 42. Accounts below depend on this map, so groups must be
            // inserted first.
            if (lFileInfo.FaClyGrpCur != null && lFileInfo.FaClyGrpCur.MstClyGrpMn != null) {
                foreach (Fa_Cly_Group lOneFaGrp in lFileInfo.FaClyGrpCur.MstClyGrpMn) {
                    Int64 lPrevId = lOneFaGrp.Fa_Grp_Id;
                    lOneFaGrp.Cust_Id = pOptions.CustId;
                    lOneFaGrp.Fa_Grp_Id = -1;
                    Int64 lCurId = exe.InsertAutoIncrement(lOneFaGrp);
                    lGrpIdTrkCur[lPrevId] = lCurId;
                }
            }
            // Next-year groups get their own map, so a next-year account can only resolve to a
            // next-year group, even when the two years reuse the same old ids.
            Dictionary<Int64, Int64> lGrpIdTrkNxt = new Dictionary<long, long>();
            if (lFileInfo.FaClyGrpNxt != null && lFileInfo.FaClyGrpNxt.MstClyGrpMn != null) {
                foreach (Fa_Cly_Group lOneFaGrp in lFileInfo.FaClyGrpNxt.MstClyGrpMn) {
                    Int64 lPrevId = lOneFaGrp.Fa_Grp_Id;
                    lOneFaGrp.Cust_Id = pOptions.CustId;
                    lOneFaGrp.Fa_Grp_Id = -1;
                    Int64 lCurId = exe.InsertAutoIncrement(lOneFaGrp);
                    lGrpIdTrkNxt[lPrevId] = lCurId;
                }
            }

            //  Fa_Cly_Acc
            Dictionary<Int64, Int64> lAccTrkCur = new Dictionary<long, long>();
            // Each account's Fa_Grp_Id is translated through the current-year group map. An
            // account pointing at a group absent from the blob raises KeyNotFoundException and
            // stops the restore at that point.
            if (lFileInfo.FaClyAccCur != null && lFileInfo.FaClyAccCur.MstClyAccMn != null) {
                foreach (Fa_Cly_Acc lOneFaAccMn in lFileInfo.FaClyAccCur.MstClyAccMn) {
                    Int64 lPrevId = lOneFaAccMn.Acc_Code;
                    lOneFaAccMn.Fa_Grp_Id = lGrpIdTrkCur[lOneFaAccMn.Fa_Grp_Id];
                    lOneFaAccMn.Cust_Id = pOptions.CustId;
                    lOneFaAccMn.Acc_Code = -1;
                    // InsertAutoIncrement returns the generated key. The object is then given that
                    // key as Acc_Code and written again with Update, and the old code is mapped to
                    // it. For example, account 100 in group 7 becomes account 311 in group 42,
                    // giving lAccTrkCur[100] = 311.
                    Int64 lGBId = exe.InsertAutoIncrement(lOneFaAccMn);

                    lOneFaAccMn.Acc_Code = lGBId;
                    exe.Update(typeof(Fa_Cly_Acc), null, lOneFaAccMn);
                    lAccTrkCur[lPrevId] = lGBId;
                }
            }
            Dictionary<Int64, Int64> lAccTrkNxt = new Dictionary<long, long>();
            if (lFileInfo.FaClyAccNxt != null && lFileInfo.FaClyAccNxt.MstClyAccMn != null) {
                foreach (Fa_Cly_Acc lOneFaAccMn in lFileInfo.FaClyAccNxt.MstClyAccMn) {
                    Int64 lPrevId = lOneFaAccMn.Acc_Code;
                    lOneFaAccMn.Fa_Grp_Id = lGrpIdTrkNxt[lOneFaAccMn.Fa_Grp_Id];
                    lOneFaAccMn.Cust_Id = pOptions.CustId;
                    lOneFaAccMn.Acc_Code = -1;
                    Int64 lGBId = exe.InsertAutoIncrement(lOneFaAccMn);

                    lOneFaAccMn.Acc_Code = lGBId;
                    exe.Update(typeof(Fa_Cly_Acc), null, lOneFaAccMn);
                    lAccTrkNxt[lPrevId] = lGBId;
                }
            }
            
            //  Fa_Cly_Tran
            if (lFileInfo.FaClyTranCur != null && lFileInfo.FaClyTranCur.TranMns != null) {
                // SetDefaults stamps the customer and the Current year. Each other-item's Acc_Code
                // and Smry_Code are then translated through the current-year account map, so both
                // must be account codes present in the same year of the blob.
                lFileInfo.FaClyTranCur.SetDefaults(pOptions.CustId, (int)eYear.Current);
                foreach (Fa_Cly_Tran_Mn lOneTranMn in lFileInfo.FaClyTranCur.TranMns) {
                    foreach (Fa_Cly_Tran_Othr lOneOther in lOneTranMn.OtherItems) {
                        lOneOther.Acc_Code = lAccTrkCur[lOneOther.Acc_Code];
                        lOneOther.Smry_Code = lAccTrkCur[lOneOther.Smry_Code];
                    }
                }
                this.FaTranSave(exe, pOptions.CustId, lFileInfo.FaClyTranCur);
            }
            if (lFileInfo.FaClyTranNxt != null && lFileInfo.FaClyTranNxt.TranMns != null) {
                lFileInfo.FaClyTranNxt.SetDefaults(pOptions.CustId, (int)eYear.Next);
                foreach (Fa_Cly_Tran_Mn lOneTranMn in lFileInfo.FaClyTranNxt.TranMns) {
                    foreach (Fa_Cly_Tran_Othr lOneOther in lOneTranMn.OtherItems) {
                        lOneOther.Acc_Code = lAccTrkNxt[lOneOther.Acc_Code];
                        lOneOther.Smry_Code = lAccTrkNxt[lOneOther.Smry_Code];
                    }
                }
                this.FaTranSave(exe, pOptions.CustId, lFileInfo.FaClyTranNxt);
            }

            //  Fa_Cly_Dpr
            if (lFileInfo.FaClyDprCur != null && lFileInfo.FaClyDprCur.DprMns != null) {
                // Depreciation rows reference accounts only, so just Acc_Code is remapped, through
                // the map of the matching year, before FaDprnSave.
                lFileInfo.FaClyDprCur.SetDefaults(pOptions.CustId, (int)eYear.Current);
                foreach (Fa_Cly_DprMn lOneDprMn in lFileInfo.FaClyDprCur.DprMns) {
                    lOneDprMn.Acc_Code = lAccTrkCur[lOneDprMn.Acc_Code];
                }
                this.FaDprnSave(exe, pOptions.CustId, lFileInfo.FaClyDprCur);
            }

            if (lFileInfo.FaClyDprNxt != null && lFileInfo.FaClyDprNxt.DprMns != null) {
                lFileInfo.FaClyDprNxt.SetDefaults(pOptions.CustId, (int)eYear.Next);
                foreach (Fa_Cly_DprMn lOneDprMn in lFileInfo.FaClyDprNxt.DprMns) {
                    lOneDprMn.Acc_Code = lAccTrkNxt[lOneDprMn.Acc_Code];
                }
                this.FaDprnSave(exe, pOptions.CustId, lFileInfo.FaClyDprNxt);
            }
        }

        /// <summary>
        /// Wraps the call in SetupInfoExecutorSessCust with the customer id. After Execute, the
        /// serialized bytes are read from Info.
        /// </summary>
        public byte[] FileBackup(long pSessionKey, long pCustId) {
            SetupInfoExecutorSessCust<byte[]> sii = new SetupInfoExecutorSessCust<byte[]>(pSessionKey, mSsnMgr, "single file backup", pCustId, new InfoDlgCust<byte[]>(FileBackup));
            sii.Execute();
            return sii.Info;
        }

        /// <summary>
        /// Fills a SingleFileInfo with one retrieve per section for pCustId and binary-serializes
        /// it. FileRestore sets and saves the same fields, so a blob produced here can be restored
        /// into the same customer or into a new one.
        /// </summary>
        public byte[] FileBackup(iExecutor exe, long pCustId) {

            SingleFileInfo lFileInfo = new SingleFileInfo();
            
            lFileInfo.Client = this.ClientRetrieve(exe, pCustId);

            //  General informataion
            lFileInfo.ClyGiInfo = this.GenInfoRetrieve(exe, pCustId);

            //  Salary
            lFileInfo.Salary = this.SalaryRetrieve(exe, pCustId);

            //  House property
            lFileInfo.HpS = this.SopRetrieve(exe, pCustId);
            lFileInfo.HpO = this.OhpRetrieve(exe, pCustId);

            //  Business and Profession
            lFileInfo.Bp = this.BpRetrieve(exe, pCustId);

            //  Special Income
            lFileInfo.SpecI_Cur = this.SiRetrieve(exe, pCustId, 1);
            lFileInfo.SpecI_Prv = this.SiRetrieve(exe, pCustId, 2);

            //  Partnership
            lFileInfo.PntrBenf = this.PtnrBRetrieve(exe, pCustId);

            //  Short Term Cap
            lFileInfo.Spf = this.SpfRetrieve(exe, pCustId);

            //  Urf
            lFileInfo.Urf = this.UrfRetrieve(exe, pCustId);

            //  CapGains Asset, CapGains , Foreign Offered stuff
            lFileInfo.CgCur = this.CgRetrieve(exe, pCustId, 1);
            lFileInfo.CgPrv = this.CgRetrieve(exe, pCustId, 2);
            lFileInfo.CgDi = this.CgDiRetrieve(exe, pCustId);

            //  Income from others
            lFileInfo.Ifos = this.IfosRetrieve(exe, pCustId);

            //  Deemed u/s 68A Shares
            lFileInfo.Duc6a = this.D6aRetrieve(exe, pCustId);

            lFileInfo.Xi = this.XmptIncmRetrieve(exe, pCustId);

            //  Xl Mpt 11
            lFileInfo.Xi11 = this.Xmpt11Retrieve(exe, pCustId);

            //  Agri Aop
            lFileInfo.AgriAop = this.AgrAopRetrieve(exe, pCustId);

            //  Aircraft, PublicSector, exemption from abroad, current, previous
            lFileInfo.Minor = this.MinorRetrieve(exe, pCustId);

            //  Ast_Tax, Tds_Salary, Challan, CommonDocs, Advance calculation, Unabsorbed loss, Annexure final values
            lFileInfo.Ast_Tax = this.AstPdRetrieve(exe, pCustId);
            lFileInfo.Tds_Salary = this.TdsSal_Retrieve(exe, pCustId, 6);
            lFileInfo.Chlln = this.ChllnRetrieve(exe, pCustId, 2);
            lFileInfo.DocsList = this.DocsRetrieve(exe, pCustId);
            lFileInfo.AdvCal = this.AdvTxCalRetrieve(exe, pCustId);
            lFileInfo.UnAbsLoss = this.UnaLossRetrieve(exe, pCustId);
            lFileInfo.FnlVals = this.FnlValsRetrieve(exe, pCustId);

            //  Financial Analysis
            lFileInfo.ItFaCurr = this.ItFaRetrieve(exe, pCustId, 1);
            lFileInfo.ItFaNext = this.ItFaRetrieve(exe, pCustId, 2);
            lFileInfo.InwOutw = this.InOutRetrieve(exe, pCustId);

            //  Fbt
            lFileInfo.FbtCur = this.FbtRetrieve(exe, pCustId, 1);
            lFileInfo.FbtPrv = this.FbtRetrieve(exe, pCustId, 2);
            lFileInfo.FbtChlln = this.ChllnRetrieve(exe, pCustId, 3);

            //  Service Tax
            lFileInfo.STaxMst = this.STaxMstRetrieve(exe, pCustId);
            lFileInfo.STaxChln = this.STaxChllnRetrieve(exe, pCustId);
            lFileInfo.STaxRet = this.SrvcTaxRetRetrieve(exe, pCustId);

            //  Financial Analysis
            lFileInfo.FaClyMiscCur = this.FaMiscRetrieve(exe, pCustId, 1);
            lFileInfo.FaClyMiscNxt = this.FaMiscRetrieve(exe, pCustId, 2);
            lFileInfo.FaClyGrpCur = this.FaClyGrpRetrieve(exe, pCustId, 1);
            lFileInfo.FaClyGrpNxt = this.FaClyGrpRetrieve(exe, pCustId, 2);
            lFileInfo.FaClyAccCur = this.FaClyAccRetrieve(exe, pCustId, 1);
            lFileInfo.FaClyAccNxt = this.FaClyAccRetrieve(exe, pCustId, 2);
            lFileInfo.FaClyTranCur = this.FaTranRetrieve(exe, pCustId, 1);
            lFileInfo.FaClyTranNxt = this.FaTranRetrieve(exe, pCustId, 2);
            lFileInfo.FaClyDprCur = this.FaDprnRetrieve(exe, pCustId, 1);
            lFileInfo.FaClyDprNxt = this.FaDprnRetrieve(exe, pCustId, 2);


            //  Now serialize
            MemoryStream lStream = new MemoryStream();
            // The BinarySerializer type must match the one FileRestore deserializes with, or the
            // blob will not load.
            BinarySerializer<SingleFileInfo> lSerializer = new BinarySerializer<SingleFileInfo>();
            lSerializer.Serialize(lFileInfo, lStream);
            // ToArray copies the written bytes out before the stream is closed.
            Byte[] lFileData = lStream.ToArray();
            lStream.Close();

            return lFileData;

        }
        #endregion </Financial Analysis>
    }    
}
