// ReSharper disable once CheckNamespace
namespace SeldeVan.Waf.ReportingService.UI.Domains.ReportingServiceDomain
{
    /// <summary>
    /// Façade interface for the ReportingService domain
    /// </summary>
    public interface IReportingServiceManager
    {
        /// <summary>
        /// Try to send all unsent reports.
        /// </summary>
        /// <returns>Returns true if all reports are sent within 30 seconds, false if some reports are still pending.</returns>
        bool SendAllUnsentReports();

        /// <summary>
        /// Make a support report from the current environment
        /// </summary>
        void SendSupportReport();
    }
}
