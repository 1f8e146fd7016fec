/*
 * Marks a class as a report, through a reporting attribute allowed only on classes.
 */
using System;

using abstraction.tattva.reporting;

namespace abstraction.tattva.reporting
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ReportAttribute : ReportingAttribute
    {
        public ReportAttribute() : base()
        {
        }
    }
}
