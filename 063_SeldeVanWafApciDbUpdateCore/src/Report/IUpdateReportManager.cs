using System.Collections.Generic;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report
{
    /// <summary>
    /// Update Report Manager
    /// </summary>
    internal interface IUpdateReportManager
    {
        /// <summary>
        /// Creates the report.
        /// </summary>
        /// <param name="updatePatchReports">The Update patch reports.</param>
        /// <param name="downloadError">The Downloads error.</param>
        void CreateReport(IEnumerable<UpdatePatchReport> updatePatchReports, DownloadError downloadError);
    }
}
