using System;

namespace cyraVel.Common0708
{
    [Serializable]
    public class BackupOptions
    {
        private const string cPrefixFilename = "cs";
        private const string cDotExtension = ".bk";
        public const string cBackupPwd = "PASSWORD_PLACEHOLDER";

        /// <summary>
        /// The file name should NOT contain path as well as extension
        /// </summary>
        public string mFilename = string.Empty;

        public BackupOptions()
        {
            // The weekday abbreviation makes one backup name per weekday, so a week-old file is
            // overwritten.
            mFilename = cPrefixFilename + System.DateTime.Now.ToString("ddd") + cDotExtension;
        }
    }
}
