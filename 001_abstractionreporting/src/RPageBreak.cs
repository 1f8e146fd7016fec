using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// This states to start a new page within a body of data.
    /// </summary>
    [ComVisible(true)]
    sealed class RPageBreak : RElement, iw.iPageBreak
    {
        /// <summary>
        /// Carries no data. The element's position in the collection marks where the new page
        /// starts.
        /// </summary>
        public override ReportingTypes MyType { get { return ReportingTypes.PageBreak; } }

        public override void FinishingTouches()
        {
        }
    }
}
