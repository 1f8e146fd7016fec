/*
 * A page element for a separator line drawn with one character, carrying the style, size,
 * alignment and width that every content element has.
 */
using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    [ComVisible(true)]
    internal sealed class RLineSeparator : RContent, iw.iLineSeparator
    {
        public override ReportingTypes MyType { get { return ReportingTypes.LineSeparator; } }

        char lineChar;
        internal RLineSeparator(char ch, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width)
            : base(rts, rtz, rha, width)
        {
            // The page's shorter AddLineSeparator overloads pass '-' here, centred, at the page
            // width.
            lineChar = ch;
        }

        public char LineCharacter { get { return lineChar; } set { lineChar = value; } }

        /// <summary>
        /// Calcs any setup processing required after the full report has been defined.
        /// </summary>
        public override void FinishingTouches()
        {
        }
    }
}
