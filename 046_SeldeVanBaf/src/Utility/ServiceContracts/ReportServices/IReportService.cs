/*
 * Declares one send operation per report kind, each taking the same ITransferableReport, together
 * with the shape that report shares across kinds.
 */
using System;

namespace SeldeVan.Baf.Utility.ServiceContracts.ReportServices
{
    public interface IReportService
    {
        void SendSupportReport(ITransferableReport transferableReport);
        void SendConcernReport(ITransferableReport transferableReport);
        void SendDTCReport(ITransferableReport transferableReport);
        void SendPSIReport(ITransferableReport transferableReport);
        void SendLoggedProductDataReport(ITransferableReport transferableReport);
        void SendApciDBUpdateReport(ITransferableReport transferableReport);
        void SendReportApciUpdateResult(ITransferableReport transferableReport);
    }

    /// <summary>
    /// Each report carries a Guid id, company, module and system names and versions, a report type
    /// string, a creation time, a client id and a single attachment.
    /// </summary>
    public interface ITransferableReport
    {
        Guid Id { get; set; }

        string Company { get; set; }

        string ModuleName { get; set; }

        string ModuleVersion { get; set; }

        string ReportType { get; set; }

        DateTime CreatedDate { get; set; }

        string SystemName { get; set; }

        string SystemVersion { get; set; }

        string ClientId { get; set; }

        /// <summary>
        /// Only one TransferableAttachment fits per report, so several files must be sent as
        /// several reports.
        /// </summary>
        TransferableAttachment Attachment { get; set; }
        
    }
}
