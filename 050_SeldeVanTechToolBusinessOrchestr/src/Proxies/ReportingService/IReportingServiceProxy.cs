/*
 * Declares a proxy that sends a report of a named type together with a sequence of attachments.
 */
using System;
using System.Collections.Generic;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.ReportingService
{
    public interface IReportingServiceProxy
    {
        void SendReport(String reportType, IEnumerable<ReportAttachment> attachments);
    }
}
