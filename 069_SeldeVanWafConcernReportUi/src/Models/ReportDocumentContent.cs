/*
 * Carries the fields of a concern report document as plain strings, together with the ErrorPackage
 * that belongs to the report.
 */
using SeldeVan.Waf.ConcernReport.Ui.Infrastructure;

namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public class ReportDocumentContent
    {
        /// <summary>
        /// A public field rather than a property, typed as the concrete ErrorPackage and not
        /// IErrorPackage.
        /// </summary>
        public ErrorPackage ErrorPackageData;

        public string Application { get; set; }
        public string ClientId { get; set; }
        public string CompanyCode { get; set; }
        public string ContactUserId { get; set; }
        public string Description { get; set; }
        public string SendingSystem { get; set; }
        public string Source { get; set; }
        public string SRNumber { get; set; }
        public string Summary { get; set; }
        public string Severity { get; set; }
        public string OperationID { get; set; }
        public string ApplicationVersion { get; set; }
        public string ErrorCode { get; set; }
        public string AdapterModel { get; set; }
    }
}
