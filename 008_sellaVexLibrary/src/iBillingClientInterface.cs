/*
 * Gives a billing client access to its data manager and report manager.
 */
namespace sellaVex.Library
{
    public interface iBillingClientInterface
    {
        iBillingDataMgr DataMgr { get; }
        iBillingReportManager ReportMgr { get; }
    }
}
