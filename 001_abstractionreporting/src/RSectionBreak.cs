using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// Useful for say "Ledger" reports which continue on until the next
    /// Ledger is printed (next account/contact/etc)
    /// </summary>
    [ComVisible(true)]
    sealed class RSectionBreak : RElement, iw.iSectionBreak
    {
        iw.iTable newHeader;
        iw.iCell newPgNo;

        /// <summary>
        /// A null header means the section keeps the current header.
        /// </summary>
        internal RSectionBreak() : base()
        {
            newHeader = null;
            newPgNo = null;
        }

        /// <summary>
        /// Create a section break but with an override of the header
        /// </summary>
        /// <param name="itbl"></param>
        internal RSectionBreak(iw.iTable itbl)
            : this()
        {
            // Section with its own header table, which replaces the page header from this point.
            newHeader = itbl;
        }

        public iw.iTable NewHeader { get { return newHeader; } set { newHeader = value; } }

        public iw.iCell NewPgNo { get { return newPgNo; } set { newPgNo = value; } }

        /// <summary>
        /// variable to say "this is a section break"
        /// </summary>
        public override ReportingTypes MyType { get { return ReportingTypes.SectionBreak; } }

        /// <summary>
        /// Calcs any setup processing required after the full report has been defined.
        /// </summary>
        public override void FinishingTouches()
        {
            // The replacement header needs the same finishing pass as page-level tables.
            if (newHeader != null) { newHeader.FinishingTouches(); }
        }
    }
}
