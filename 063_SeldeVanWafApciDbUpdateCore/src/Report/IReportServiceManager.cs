using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report
{
    /// <summary>
    /// Provides services to manage the report service
    /// </summary>
    internal interface IReportServiceManager : IDisposable
    {
        /// <summary>
        /// Method to send the Update report to the reporting system
        /// </summary>
        /// <param name="updateReport">The Update report.</param>
        void SendApciDbUpdateReport(IUpdateReport updateReport);

        void SendReportApciUpdateResult(IUpdateReport updateReport);
    }
}
