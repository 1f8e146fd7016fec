/*
 * Holds the settings for working with an OpenOffice installation: its home folder, a temporary
 * folder beside the running executable, a temporary HTML file name and two fixed token strings.
 * Instance creates one shared OoConfig lazily, and each construction creates the OoTemp folder on
 * disk when it is missing. Home is copied from the static OpenOfficeHome when an OoConfig is
 * built, so OpenOfficeHome must be set before the first use of Instance for that instance to see
 * it.
 */
using System.IO;
using System.Windows.Forms;

namespace abstraction.tattva.oo
{
    public class OoConfig
    {
        private const string OO_HOME = "{OO_HOME}";
        private const string OO_SRC = "{OO_SRC}";

        private static OoConfig mOoConfig;
        public static OoConfig Instance
        {
            get
            {
                // Made on first use, after sOpenOfficeHome below has its value.
                return mOoConfig ?? (mOoConfig = new OoConfig());
            }
        }

        private static string sOpenOfficeHome = @"C:\Program Files\OpenOffice.org 2.0";
        public static string OpenOfficeHome
        {
            get
            {
                return sOpenOfficeHome;
            }
            set
            {
                sOpenOfficeHome = value;
            }
        }
        /// <summary>
        /// Copied once per instance; later changes to OpenOfficeHome do not reach an existing
        /// OoConfig, though Home can still be set directly.
        /// </summary>
        private string mHome = OpenOfficeHome;

        private DirectoryInfo mTempFolder;
        private string mTempHtmlFileName = "oo_template.html";

        public OoConfig()
        {
            SetEnvTempFolder();
        }

        private void SetEnvTempFolder()
        {
            FileInfo lTempDir = new FileInfo(Application.ExecutablePath);
            // For an executable in C:\App the folder is C:\App\OoTemp; if Create cannot make it,
            // the exception ends the constructor.
            mTempFolder = new DirectoryInfo(lTempDir.DirectoryName + Path.DirectorySeparatorChar + "OoTemp");
            if (!mTempFolder.Exists)
            {
                mTempFolder.Create();
            }
        }

        public DirectoryInfo TempFolder
        {
            get
            {
                return mTempFolder;
            }
            set
            {
                // A null or non-existing folder is ignored without notice, and the previous folder
                // stays in use.
                if (value != null && value.Exists)
                {
                    mTempFolder = value;
                }
            }
        }

        public string Home
        {
            get
            {
                return mHome;
            }
            set
            {
                mHome = value;
            }
        }

        public string TempHtmlFileName
        {
            get
            {
                return mTempHtmlFileName;
            }
            set
            {
                mTempHtmlFileName = value;
            }
        }

        public string OoHomeVar
        {
            get
            {
                return OO_HOME;
            }
        }

        public string OoSrcVar
        {
            get
            {
                return OO_SRC;
            }
        }
    }
}
