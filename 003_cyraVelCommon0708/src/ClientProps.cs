/*
 * Saves and loads client settings as an XML file in the application home folder, named after the
 * class. Serialize writes the given instance to that file, and Deserialize reads it back,
 * returning null when no file exists yet. XmlSerializer stores the public read/write properties,
 * so IpAddresses, LastFormSize and OpenOfficePath are what survive a round trip. The attributes
 * only change how a PropertyGrid shows them.
 */
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace cyraVel.Common0708
{
    public class ClientProps
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild instances in
        /// Deserialize.
        /// </summary>
        public ClientProps()
        {
        }
        public static void Serialize(ClientProps pProps)
        {
            string filename = typeof(ClientProps).Name + ".xml" ;
            XmlSerializer serializer = new XmlSerializer(typeof(ClientProps));
            // FileMode.Create replaces any earlier file, so each save overwrites the whole
            // settings file.
            Stream stream = new FileStream( Constants.PathAppHome+Path.DirectorySeparatorChar+filename ,FileMode.Create);
            serializer.Serialize (stream, pProps);
            stream.Flush();
            stream.Close();
        }
        public static ClientProps Deserialize()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ClientProps));
            string filename = Constants.PathAppHome + Path.DirectorySeparatorChar + typeof(ClientProps).Name + ".xml" ;
            ClientProps result = null;
            // With no saved file the result stays null, so callers must supply their own defaults
            // on first run.
            if(File.Exists(filename))
            {
                Stream stream = new FileStream( filename, FileMode.Open );
                result = (ClientProps)serializer.Deserialize(stream);
                stream.Close();
            }
            return result;
        }

        /// <summary>
        /// Starts as an empty array rather than null, so a fresh instance can be looped over
        /// without a null check.
        /// </summary>
        private string[] mIpAddresses = new string[] {};
        public string[] IpAddresses
        {
            get {return mIpAddresses;}
            set {mIpAddresses = value;}
        }

        private Size mLastFormSize = new Size(0,0);
        [Browsable(false)]
        public Size LastFormSize
        {
            get {return mLastFormSize;}
            set {mLastFormSize = value;}
        }

        string mOpenOfficePath = @"c:\program files\openoffice.org 2.0";
        [Editor(typeof(FolderNameEditor),typeof(UITypeEditor))]
        public string OpenOfficePath
        {
            get {return mOpenOfficePath;}
            set {mOpenOfficePath = value;}
        }
    }
}
