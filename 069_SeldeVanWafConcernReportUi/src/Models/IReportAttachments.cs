/*
 * Contract that returns the concern report description attachment as a string.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IReportAttachments
    {
        string GetConcernReportDescriptionAttachment();
    }
}
