/*
 * Property bag implementing ITransferableReport. It carries the report's id and type, company,
 * module and system names and versions, creation time, client id and one attachment. It has no
 * logic or validation of its own.
 */
using System;

namespace SeldeVan.Baf.Utility.ServiceContracts.ReportServices
{
    public class TransferableReport : ITransferableReport
    {
        public Guid Id { get; set; }

        public string Company { get; set; }

        public string ModuleName { get; set; }

        public string ModuleVersion { get; set; }

        public string ReportType { get; set; }

        public DateTime CreatedDate { get; set; }

        public string SystemName { get; set; }

        public string SystemVersion { get; set; }

        public string ClientId { get; set; }

        public TransferableAttachment Attachment { get; set; }
    }
}
