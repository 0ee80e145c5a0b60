/*
 * Contract that sends a report file for a business area and returns the service's response.
 */
using SeldeVan.Baf.ReportingService.DataContracts;

namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IReport
    {
        SendReportResponse SendReport(string businessArea, string filePath);
    }
}
