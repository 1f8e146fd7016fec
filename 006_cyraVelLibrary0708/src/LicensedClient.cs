/*
 * Models a licensed client with its per-processor keys, maps both to MySQL tables, and reads and
 * writes the local license file. The file holds the client serialised by XmlSerializer and then
 * Base64 encoded. The UserLicense setter encodes and writes it, and the getter decodes it through
 * XmlDeserialize, falling back to a default client when the file is absent or unreadable.
 * ConvertFrom builds a client with one key from a license request, and LicenseInfo attaches loaded
 * key rows to their clients by ClientId. Module rights live in the first key as a bit mask read by
 * IsModuleLicensed and ModulesEnum.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using ROOT.CIMV2.Win32;

namespace cyraVel.Library0708
{
    /// <summary>
    /// Client row in the licensing database. Keys carries no column attribute and is filled
    /// separately, for example by LicenseInfo.SetKeys.
    /// </summary>
    [Serializable(), MysqlTable(typeof(Licensing0708))]
    public class LicensedClient
    {
        private long mClientId = -1;
        private string mPrimaryEmail = string.Empty;
        private string mSecondaryEmail = string.Empty;
        private string mFirmName = string.Empty;
        private string mPropName = string.Empty;
        private string mContactNameOne = string.Empty;
        private string mContactNameTwo = string.Empty;
        private string mAddress = string.Empty;
        private string mPhone = string.Empty;
        private string mAgent = string.Empty;
        public const string cCompanyName = "NORTHGATE SOFTWARE";

        private double mL_Fees = 0;
        private LicensedClientKeys[] mClientKeys = new LicensedClientKeys[0];
        private string mCly_City = string.Empty;

        /// <summary>
        /// Copies the contact and fee fields from the request and creates exactly one key holding
        /// the processor id, module list and client count. ClientId stays -1 and Cly_City stays
        /// empty because they are not copied.
        /// </summary>
        public static LicensedClient ConvertFrom(cyraVel.Common0708.LicenseRequest pRequest)
        {
            LicensedClient lRes = new LicensedClient
                                      {
                                          Address = pRequest.Address,
                                          Agent = pRequest.Agent,
                                          ContactNameOne = pRequest.ContactNameOne,
                                          ContactNameTwo = pRequest.ContactNameTwo,
                                          FirmName = pRequest.FirmName,
                                          Phone = pRequest.Phone,
                                          PrimaryEmail = pRequest.PrimaryEmail,
                                          ProprietorName = pRequest.ProprietorName,
                                          SecondaryEmail = pRequest.SecondaryEmail,
                                          L_Fees = pRequest.L_Fees,
                                          Keys = new LicensedClientKeys[1] { new LicensedClientKeys() }
                                      };
            lRes.Keys[0].ProcessorId = pRequest.ProcessorId;
            // The ModulesEnum setter folds the module array into the Modules bit mask.
            lRes.Keys[0].ModulesEnum = pRequest.Modules;
            lRes.Keys[0].ClientCount = pRequest.ClientCount;
            return lRes;
        }

        /// <summary>
        /// Points at license.dat in the application home folder; a new FileInfo is built on each
        /// read, so Exists reflects the disk at that moment.
        /// </summary>
        public static FileInfo UserLicenseFile
        {
            get
            {
                return new FileInfo(cyraVel.Common0708.Constants.PathAppHome + Path.DirectorySeparatorChar + "license.dat");
            }
        }

        /// <summary>
        /// Returns a client on every path shown. A missing file, a read or decode error, or a null
        /// result yields a default with one key holding every module but ClientCount 0, so Valid is
        /// false for it.
        /// </summary>
        public static LicensedClient UserLicense
        {
            get
            {
                Stream lInput = null;
                LicensedClient lRes = null;
                try
                {
                    FileInfo lFileUserLicense = UserLicenseFile;
                    if (lFileUserLicense.Exists)
                    {
                        lInput = lFileUserLicense.OpenRead();
                        StreamReader lReader = new StreamReader(lInput);

                        // The whole file is read as text because it holds Base64, not raw XML.
                        string lText = lReader.ReadToEnd();
                        lReader.Close();
                        lRes = XmlDeserialize(lText);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and not rethrown, and the finally block then supplies the
                    // default client.
                    Utils_Gui.WARNLOGGER.Error("error while reading license", ex);
                }
                finally
                {
                    if (lRes == null)
                    {
                        lRes = new LicensedClient();
                        lRes.Keys = new LicensedClientKeys[1];
                        lRes.Keys[0] = new LicensedClientKeys();
                        lRes.Keys[0].ModulesEnum = (cyraVel.Common0708.LicenseModule[])Enum.GetValues(typeof(cyraVel.Common0708.LicenseModule));                        
                    }
                    // The stream is closed here too, because an exception before lReader.Close
                    // would leave it open. Closing an already closed stream does nothing, and any
                    // error is ignored.
                    if (lInput != null)
                    {
                        try
                        {
                            lInput.Close();
                        }
                        catch
                        {
                        }
                    }
                }
                return lRes;
            }
            // A null value writes nothing. Otherwise the file is replaced with the Base64 text of
            // the XML form, and any failure is swallowed, so the caller gets no signal.
            set
            {
                if (value != null)
                {
                    Stream lOutput = null;
                    try
                    {
                        FileInfo lFileUserLicense = UserLicenseFile;
                        MemoryStream lMemStr = new MemoryStream();
                        XmlSerialize(value, lMemStr);
                        // Rewinds the buffer so BinaryReader copies all serialised bytes from the
                        // start into an array sized to the stream length.
                        lMemStr.Position = 0;
                        byte[] lBytes = new byte[lMemStr.Length];
                        BinaryReader lBinRdr = new BinaryReader(lMemStr);
                        lBytes = lBinRdr.ReadBytes(lBytes.Length);
                        lBinRdr.Close();

                        // FileMode.Create truncates an existing license.dat, so a longer old
                        // license leaves no trailing bytes.
                        lOutput = lFileUserLicense.Open(FileMode.Create);
                        StreamWriter lWriter = new StreamWriter(lOutput);
                        lWriter.Write(Convert.ToBase64String(lBytes));
                        lWriter.Flush();

                        // The return still runs the finally block, which closes the file after the
                        // writer has already flushed its text.
                        return;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (lOutput != null)
                        {
                            try
                            {
                                lOutput.Close();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for the file text: decodes Base64, then parses XML. A malformed Base64
        /// string throws FormatException, which the UserLicense getter catches.
        /// </summary>
        public static LicensedClient XmlDeserialize(String lEncData)
        {
            byte[] lBytes = Convert.FromBase64String(lEncData);
            MemoryStream lMemStr = new MemoryStream(lBytes);
            LicensedClient lRes = XmlDeserialize(lMemStr);
            lMemStr.Close();
            return lRes;
        }

        private static void XmlSerialize(LicensedClient value, MemoryStream mStream)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LicensedClient));
            serializer.Serialize(mStream, value);
        }
        /// <summary>
        /// DTD processing is prohibited and the resolver is null, so a document with a DOCTYPE
        /// raises an error instead of being processed.
        /// </summary>
        private static LicensedClient XmlDeserialize(MemoryStream mStream)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LicensedClient));
            System.Xml.XmlReaderSettings lSettings = new System.Xml.XmlReaderSettings();
            lSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            lSettings.XmlResolver = null;
            return (LicensedClient)serializer.Deserialize(System.Xml.XmlReader.Create(mStream, lSettings));
        }

        /// <summary>
        /// Starts at -1; AutoGenerate lets the database assign the id on insert.
        /// </summary>
        [MysqlPrimaryKeyColumn(AutoGenerate = true), Data(20, NullValue = -1L)]
        public long ClientId
        {
            get { return this.mClientId; }
            set { this.mClientId = value; }
        }

        /// <summary>
        /// Marked unique, so two clients in the table cannot share a primary email.
        /// </summary>
        [MysqlColumn(Unique = true), TextBox(), Data(50)]
        public String PrimaryEmail
        {
            get { return this.mPrimaryEmail; }
            set { this.mPrimaryEmail = value; }
        }

        [MysqlColumn, TextBox(), Data(50)]
        public String SecondaryEmail
        {
            get { return this.mSecondaryEmail; }
            set { this.mSecondaryEmail = value; }
        }

        [MysqlColumn, TextBox(), Data(50)]
        public String FirmName
        {
            get { return this.mFirmName; }
            set { this.mFirmName = value; }
        }

        [MysqlColumn, TextBox(), Data(50)]
        public String ProprietorName
        {
            get { return this.mPropName; }
            set { this.mPropName = value; }
        }

        [MysqlColumn, TextBox(), Data(50)]
        public String ContactNameOne
        {
            get { return this.mContactNameOne; }
            set { this.mContactNameOne = value; }
        }

        [MysqlColumn, TextBox(), Data(50)]
        public String ContactNameTwo
        {
            get { return this.mContactNameTwo; }
            set { this.mContactNameTwo = value; }
        }

        [MysqlColumn, TextBox(), Data(210)]
        public String Address
        {
            get { return this.mAddress; }
            set { this.mAddress = value; }
        }

        [MysqlColumn, TextBox(), Data(200)]
        public String Phone
        {
            get { return this.mPhone; }
            set { this.mPhone = value; }
        }

        [MysqlColumn, TextBox(), Data(50)]
        public String Agent
        {
            get { return this.mAgent; }
            set { this.mAgent = value; }
        }

        [MysqlColumn, TextBox(), Data(30)]
        public String Cly_City
        {
            get { return this.mCly_City; }
            set { this.mCly_City = value; }
        }

        [MysqlColumn(), TextBox(), Data(15, Decimals = 2)]
        public double L_Fees
        {
            get { return this.mL_Fees; }
            set { this.mL_Fees = value; }
        }

        /// <summary>
        /// True only when there is at least one key and the first key's ClientCount is above zero.
        /// The local processor id is read and logged for debugging but is not compared with the
        /// key's ProcessorId.
        /// </summary>
        public bool Valid
        {
            get
            {
                // Builds the WMI processor object for cpu0 on every read of Valid.
                Processor lLocalProc = new Processor("cpu0");
                Utils_Gui.WARNLOGGER.Debug("Keys.Length: " + this.Keys.Length);
                if (Keys.Length > 0)
                {
                    Utils_Gui.WARNLOGGER.Debug("Keys[0].ClientCount: " + this.Keys[0].ClientCount);
                    Utils_Gui.WARNLOGGER.Debug("local Proc ID: " + lLocalProc.ProcessorId);
                    Utils_Gui.WARNLOGGER.Debug("lic Proc ID: " + this.Keys[0].ProcessorId);
                }
                // Only Keys[0] counts, and later keys do not change the result. Keys must not be
                // null here, whereas IsModuleLicensed tolerates null.
                return this.Keys.Length > 0 
                    && this.Keys[0].ClientCount > 0;
            }
        }

        public LicensedClientKeys[] Keys
        {
            get { return this.mClientKeys; }
            set { this.mClientKeys = value; }
        }

        /// <summary>
        /// Tests the module's bits against Keys[0].Modules. For example, with Modules 5, a module
        /// of value 4 gives 5 &amp; 4 = 4 and is licensed, while one of value 2 gives 0 and is not.
        /// A module of value 0 passes whenever a key exists.
        /// </summary>
        public bool IsModuleLicensed(cyraVel.Common0708.LicenseModule lModule)
        {
            return this.Keys != null && Keys.Length > 0 
                && ((this.Keys[0].Modules & (long)lModule) == (long)lModule);
        }
    }

    /// <summary>
    /// One license key per client and processor. ClientId references LicensedClient and, together
    /// with ProcessorId, forms the primary key.
    /// </summary>
    [Serializable()]
    [MysqlTable(typeof(Licensing0708))]
    public class LicensedClientKeys
    {
        private long mClientId = -1;
        [MysqlReferenceColumn(typeof(LicensedClient), ReferenceRule.Restrict, ReferenceRule.Restrict, PrimaryKey = true), 
        Data(20, NullValue = -1L)]
        public long ClientId
        {
            get { return this.mClientId; }
            set { this.mClientId = value; }
        }

        private string mProcessorId = string.Empty;
        [MysqlPrimaryKeyColumn, Data(50, NullValue = "")]
        public string ProcessorId
        {
            get { return this.mProcessorId; }
            set { this.mProcessorId = value; }
        }

        DateTime mTimestamp = cyraVel.Common0708.UtilsDate.DateBad;
        [MysqlColumn(), Data(-1)]
        public DateTime Timestamp
        {
            get { return this.mTimestamp; }
            set { this.mTimestamp = value; }
        }

        /// <summary>
        /// Excluded from XML, so only Timestamp is serialised; it converts through UtilsDate both
        /// ways for display.
        /// </summary>
        [XmlIgnore(), Data(10, NullValue = "")]
        public string Timestamp_Str
        {
            get { return cyraVel.Common0708.UtilsDate.DateToString(this.Timestamp); }
            set { this.Timestamp = cyraVel.Common0708.UtilsDate.StringToDate(value); }
        }

        long mModules = 0;
        [MysqlColumn(NotNull = true), Data(20)]
        public long Modules
        {
            get { return this.mModules; }
            set { this.mModules = value; }
        }


        int mClientCount = 0;
        [MysqlColumn(NotNull = true), Data(2)]
        public int ClientCount
        {
            get { return this.mClientCount; }
            set { this.mClientCount = value; }
        }

        /// <summary>
        /// Excluded from XML, so the license file keeps only the Modules number, and this property
        /// rebuilds the enum list from it on each read.
        /// </summary>
        [XmlIgnore()]
        public cyraVel.Common0708.LicenseModule[] ModulesEnum
        {
            get
            {
                List<cyraVel.Common0708.LicenseModule> lModulesEnum = new List<cyraVel.Common0708.LicenseModule>();
                foreach (cyraVel.Common0708.LicenseModule lModule
                    in Enum.GetValues(typeof(cyraVel.Common0708.LicenseModule)))
                {
                    // Lists every enum value whose bits are all set in the mask, in Enum.GetValues
                    // order. For example, mask 6 yields values 2 and 4 but not 1.
                    if ((mModules & ((long)lModule)) == (long)lModule)
                        lModulesEnum.Add(lModule);
                }
                return lModulesEnum.ToArray();
            }
            set
            {
                // Values are added, so the sum equals the bit union only if each module appears
                // once and no two values share bits. For example, [2, 4] gives 6, and an empty
                // array gives 0.
                long lMod = 0;
                foreach (cyraVel.Common0708.LicenseModule lModule in value)
                {
                    lMod += (long)lModule;
                }
                Modules = lMod;
            }
        }
    }

    public class LicensedClients : List<LicensedClient>
    {
        public LicensedClients() { }
        public LicensedClients(IEnumerable<LicensedClient> pData) : base(pData) { }
    }

    public class LicenseInfo
    {
        public LicensedClient[] mClients = new LicensedClient[0];
        /// <summary>
        /// Groups key rows by ClientId and replaces each client's Keys with its group, in pKeys
        /// order. A client with no rows gets an empty array, and a key whose ClientId matches no
        /// client throws KeyNotFoundException. For example, clients 7 and 9 with keys for 7 and 7
        /// leave client 7 with two keys and client 9 with none.
        /// </summary>
        public void SetKeys(LicensedClientKeys[] pKeys)
        {
            Dictionary<Int64, List<LicensedClientKeys>> lKeys = new Dictionary<long, List<LicensedClientKeys>>();
            foreach (LicensedClient lClient in mClients)
            {
                // Creating every client's list first lets the next loop add without existence
                // checks and gives keyless clients an empty list.
                lKeys[lClient.ClientId] = new List<LicensedClientKeys>();
            }
            foreach (LicensedClientKeys lKey in pKeys)
            {
                lKeys[lKey.ClientId].Add(lKey);
            }
            foreach (LicensedClient lClient in mClients)
            {
                lClient.Keys = lKeys[lClient.ClientId].ToArray();
            }
        }
    }
}
