using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// Contains the file info 
    /// </summary>
    [ComVisible(true)]
    sealed class RFile : RElement, iw.iFile
    {
        public override ReportingTypes MyType { get { return ReportingTypes.File; } }

        System.IO.FileInfo fi;

        internal RFile(System.IO.FileInfo fin) 
        {
            fi = fin;
            // Page setup is not imported unless a caller opts in.
            importPageSetup = false;
        }

        public System.IO.FileInfo FileInfo { get { return fi; } }

        /// <summary>
        /// A kludge for OO to give it permission to import pageSetup details
        /// </summary>
        public bool ImportPageSetup { get { return importPageSetup; } set { importPageSetup = value; } }

        /// <summary>
        /// Calcs any setup processing required after the full report has been defined.
        /// </summary>
        public override void FinishingTouches()
        {
        }
        
        bool importPageSetup;
    }
}
