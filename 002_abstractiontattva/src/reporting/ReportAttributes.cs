/*
 * Reporting marker attributes built on TattvaAttribute; ReportTitleAttribute can be applied only
 * to properties.
 */
using abstraction.tattva.sql.mysql5;
using System;

namespace abstraction.tattva.reporting {
    public abstract class ReportingAttribute : TattvaAttribute
    {

    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ReportTitleAttribute : ReportingAttribute
    {
    }
}
