using System;

namespace SeldeVan.Waf.LoggedProductData.Domains.Reporting
{
    public interface IReportingManager
    {
        /// <summary>
        /// test if there are reports if true LPD Client shutdown is canceled and user is shown message
        /// about there being reports in queue.
        /// </summary>
        void SendLPDReports(String filePath);
    }
}
