using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// Replacements have an optional value for it withing the datset, it is ignored by PDF, GDI
    /// This results in the default of output direct to the report.
    /// </summary>
    [ComVisible(true)]
    internal sealed class RReplacements : RElement, iw.iReplacement
    {
        public override ReportingTypes MyType  { get { return ReportingTypes.Replacement; } }

        string[] keys, values;

        /// <summary>
        /// The arrays are kept by reference. Keys and values are paired by index.
        /// </summary>
        internal RReplacements(string[] kys, string[] vals)
        {
            keys = kys;
            values = vals;
        }

        public string[] Keys { get { return keys; } }

        public string[] Values { get { return values; } }

        public override void FinishingTouches()
        {
        }
    }
}
