using System.Runtime.InteropServices;
using iw = abstraction.reporting;
using iwu = abstraction.reporting.utilities;
namespace abstraction.reporting
{
    /// <summary>
    /// Element declares base printing and boundary checking functionality
    /// </summary>
    [ComVisible(true)]
    internal abstract class RElement : iw.iElement
    {
        bool toPrint;
        int pageBreakUnlessMinLines;
        protected RElement()
        {
            // Elements print by default. -1 means no minimum-lines page-break condition applies.
            toPrint = true; pageBreakUnlessMinLines = -1;
        }
        /// <summary>
        /// Set or Get the Print flag
        /// </summary>
        public bool Print { get { return toPrint; } set { toPrint = value; } }

        public abstract void FinishingTouches();

        public abstract ReportingTypes MyType { get; }

        /// <summary>
        /// If PageBreak is required to honour the minimum lines condition, then define the minimum lines required.
        /// i.e. If up to 10 lines and a sub-total are used, then a 10 line report would print on one page, but when a 12 line report is to be printed,
        ///      with this function being 10, the first 10 lines would print on the first page, and the last 2 lines would print on the second page.
        /// Defaults to -1.
        /// </summary>
        public int PageBreakUnlessMinLines {
            get { return pageBreakUnlessMinLines; }
            set { pageBreakUnlessMinLines = value; }
        }
    }
}
