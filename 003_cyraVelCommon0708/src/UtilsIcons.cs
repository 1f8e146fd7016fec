/*
 * Fetches images from the Icons resources and builds the RSA provider used for license requests.
 * GetRsa loads the key blob from LicensingPublicKey into a new provider, which EncrptRequest then
 * uses for encryption.
 */
#region
using System.Security.Cryptography;
using System.Drawing;
using System.IO;


#endregion

namespace cyraVel.Common0708
{
    /// <summary>
    /// Provides static utility methods for Icons.
    /// </summary>
    public static class UtilsIcons
    {
        public static Bitmap GetBitmap(string pKey)
        {
            
            // A missing key gives null. The cast throws if the resource under pKey is not a
            // Bitmap.
            return  (Bitmap)Icons.ResourceManager.GetObject(pKey);
        }
        public static Image GetIconAsImage(string pKey)
        {
            Icon ic = (Icon)Icons.ResourceManager.GetObject(pKey);
            // The stream stays open because Image.FromStream needs it for the lifetime of the
            // returned image.
            Stream strm = new MemoryStream();
            ic.Save(strm);
            strm.Position = 0;
            return Image.FromStream(strm, false);
        }

        /// <summary>
        /// Gets the key blob used for licensing
        /// </summary>
        public static byte[] LicensingPublicKey
        {
            get
            {
                return new byte[] { 0x00 }; // KEY_BLOB_PLACEHOLDER
            }
        }

        public static RSACryptoServiceProvider GetRsa()
        {
            byte[] publicBlob = LicensingPublicKey;
            RSACryptoServiceProvider lRsa = new RSACryptoServiceProvider();
            lRsa.Clear();
            lRsa.ImportCspBlob(publicBlob);
            return lRsa;
        }

        
    }
}
