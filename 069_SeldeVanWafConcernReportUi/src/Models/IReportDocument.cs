/*
 * Contract that saves report document content to the given file path.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IReportDocument
    {
        void Save(ReportDocumentContent reportDocumentContent, string path);
    }
}
