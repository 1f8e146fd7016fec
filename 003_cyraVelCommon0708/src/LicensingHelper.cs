/*
 * Builds a license request from firm details and checked modules, and turns it into an
 * RSA-encrypted string. LicenseRequest holds the data. ReadCheckedListBox fills its Modules from
 * the ListControlItem values of a CheckedListBox. EncrptRequest serializes the whole object to XML
 * and encrypts it block by block with the provider from UtilsIcons.GetRsa. dicModuleNames maps
 * each license module to a display name and is filled once by the static constructor.
 */
using System.Xml.Serialization;
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;
using abstraction.tattva;
using abstraction.tattva.winforms;
using cyraVel.Common0708;
namespace cyraVel.Common0708
{
    public class LicensingHelper
    {
        
        #region static fields
        /// <summary>
        /// Keyed by object, so lookups work with a boxed LicenseModule value. Each key is assigned
        /// once in the static constructor; because it uses the indexer, a repeated key would
        /// overwrite rather than throw.
        /// </summary>
        public static Dictionary<object, string> dicModuleNames = new Dictionary<object, string>();
        static LicensingHelper()
        {
            dicModuleNames[LicenseModule.ITax] = "Income Tax";
            dicModuleNames[LicenseModule.ItReturn] = "Income Tax Returns";
            dicModuleNames[LicenseModule.Challan] = "Challans";
            dicModuleNames[LicenseModule.OtherForms] = "Other Forms";
            dicModuleNames[LicenseModule.FA] = "Financial Accounting";
            dicModuleNames[LicenseModule.eTds] = "e-Tds";
            dicModuleNames[LicenseModule.Billing] = "Billing";
            dicModuleNames[LicenseModule.Bill2Fa] = "Billing To FA";
            dicModuleNames[LicenseModule.ServiceTax] = "Service Tax";
            dicModuleNames[LicenseModule.MultiCoBillg] = "Multi Company Billing";
            dicModuleNames[LicenseModule.MultiLicnse] = "Multiple Licenses";

        }
        #endregion
        /// <summary>
        /// The result is the concatenated ciphertext blocks read back through a StreamReader, so
        /// the bytes are decoded as text with the reader's default encoding before being returned.
        /// </summary>
        public static string EncrptRequest(LicenseRequest licreq)
        {
            RSACryptoServiceProvider RSA = UtilsIcons.GetRsa();
            
            //First Get Data in XML
            XmlSerializer xs = new XmlSerializer(typeof(LicenseRequest));
            // The XML is built fully in memory and rewound, so the loop below reads it from the
            // start.
            MemoryStream ms = new MemoryStream();
            xs.Serialize(ms, licreq);
            ms.Position = 0;



            //Encrypt Using RSA
            MemoryStream msRsa = new MemoryStream();






            // Shows the key size, whether only the public part is loaded, and the public key as
            // XML, before any encryption happens.
            MessageBox.Show("KeySize: " + RSA.KeySize + "\npublic only: " + RSA.PublicOnly
                + "\nxml: " + RSA.ToXmlString(false));

            // Encrypt with false uses PKCS#1 v1.5 padding, which takes 11 bytes, so each plaintext
            // block is the modulus length less 11. For a 1024-bit key that is 128 - 11 = 117 bytes
            // per block, and each block gives 128 bytes of ciphertext.
            int blockSizeRead = RSA.ExportParameters(false).Modulus.Length - 11;
            int read = 0;
            byte[] buffer = new byte[blockSizeRead];
            // The last block is usually shorter than the buffer, so only the bytes actually read
            // are copied out and encrypted.
            while ((read = ms.Read(buffer, 0, (int)blockSizeRead)) > 0)
            {
                //read the real buffer 
                byte[] realBuffer = new byte[read];
                Array.Copy(buffer, realBuffer, read);

                MessageBox.Show("read: " + read);
                //encrypt the buffer
                byte[] encryptedBuffer = RSA.Encrypt(realBuffer, false);

                //write the encrypted buffer to the memory stream
                msRsa.Write(encryptedBuffer, 0, encryptedBuffer.Length);
            }
            msRsa.Position = 0;
            StreamReader sr = new StreamReader(msRsa);
            return sr.ReadToEnd();
        }
    }

     /// <summary>
     /// Plain data holder for a license request. XmlSerializer writes its public read-write
     /// properties, including Modules and ProcessorId, when EncrptRequest runs.
     /// </summary>
     public class LicenseRequest
    {
        #region Fields





        string mPrimaryEmail = string.Empty;
        string mSecondaryEmail = string.Empty;
        string mFirmName = string.Empty;
        string mPropName = string.Empty;
        string mContactNameOne = string.Empty;
        string mContactNameTwo = string.Empty;
        string mAddress = string.Empty;
        string mPhone = string.Empty;
        string mAgent = string.Empty;
        double mL_Fees = 0.0;
        int mClientCount = 1;
        /// <summary>
        /// Starts as an empty array, not null, so an untouched request serializes with no modules.
        /// </summary>
        LicenseModule[] mModules = new LicenseModule[]{};

        string mProcId = string.Empty;
        #endregion
        #region Properties
        [DataAttribute(50)]
        [TextBox]
        public string PrimaryEmail
        {
            get { return mPrimaryEmail; }
            set { mPrimaryEmail = value; }
        }
        [DataAttribute(50)]
        [TextBox]
        public string SecondaryEmail
        {
            get { return mSecondaryEmail; }
            set { mSecondaryEmail = value; }
        }
        [DataAttribute(50)]
        [TextBox]
        public string FirmName
        {
            get { return mFirmName; }
            set { mFirmName = value; }
        }
        [DataAttribute(50)]
        [TextBox]
        public string ProprietorName
        {
            get { return mPropName; }
            set { mPropName = value; }
        }
        [DataAttribute(50)]
        [TextBox]
        public string ContactNameOne
        {
            get { return mContactNameOne; }
            set { mContactNameOne = value; }
        }
        [DataAttribute(50)]
        [TextBox]
        public string ContactNameTwo
        {
            get { return mContactNameTwo; }
            set { mContactNameTwo = value; }
        }
        [DataAttribute(210)]
        [TextBox]
        public string Address
        {
            get { return mAddress; }
            set { mAddress = value; }
        }
        [DataAttribute(200)]
        [TextBox]
        public string Phone
        {
            get { return mPhone; }
            set { mPhone = value; }
        }
        [DataAttribute(50)]
        [TextBox]
        public string Agent
        {
            get { return mAgent; }
            set { mAgent = value; }
        }
        [DataAttribute(15, Decimals = 2)]
        [TextBox]
        public double L_Fees
        {
            get { return mL_Fees; }
            set { mL_Fees = value; }
        }
        [DataAttribute(2)]
        [TextBox]
        public int ClientCount
        {
            get { return mClientCount; }
            set { mClientCount = value; }
        }

        public LicenseModule[] Modules
        {
            get { return mModules; }
            set { mModules = value; }
        }

        public string ProcessorId
        {
            get { return mProcId; }
            set { mProcId = value; }
        }
        #endregion

        public void ReadCheckedListBox(CheckedListBox clbx)
        {
            CheckedListBox.CheckedItemCollection cic = clbx.CheckedItems;
            List<LicenseModule> ltLms = new List<LicenseModule>();
            // Every checked item must be a ListControlItem whose value is a LicenseModule, or the
            // cast throws. The result replaces any earlier module list and follows the order of
            // CheckedItems.
            foreach(ListControlItem lic in cic)
            {ltLms.Add((LicenseModule)lic.ListValue); }

            mModules = ltLms.ToArray();
        }







    }
}
