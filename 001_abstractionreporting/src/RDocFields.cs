/*
 * Wraps a dictionary of document field names to values as a page element of type DocField. The map
 * passed to the constructor is kept as the same reference and exposed through Map, and
 * FinishingTouches does nothing.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// Map of document field names to values
    /// </summary>
    [ComVisible(true)]
    internal sealed class RDocFields : RElement, iw.iDocField
    {
        public override ReportingTypes MyType { get { return ReportingTypes.DocField; } }

        IDictionary<string, string> mMap;
       
        internal RDocFields(IDictionary<string, string> pMap)
        {
            mMap = pMap;
        }

        public IDictionary<string, string> Map { get { return mMap; } }

        public override void FinishingTouches()
        {
        }
    }
}
