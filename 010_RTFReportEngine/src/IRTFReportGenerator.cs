using System;
using System.Collections;

namespace RTFReportEngine
{
    /// <summary>
    /// Contract for filling a rich-text template with report values keyed by placeholder name.
    /// </summary>
    public interface IRTFReportGenerator
    {
        String generateReport(String pRTFText, Hashtable pReportValues);
    }
}
