/*
 * Sends a report of a given type to the reporting service and turns a null or failed reply into
 * exceptions. SendReport maps each attachment to the service's data contract and builds the
 * request with fixed module and system names. It then issues the request through a service wrapper
 * that is disposed after the call. Finally it passes the response to ValidateResponse before
 * tracing success.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.TechTool.ServiceWrapper;
using AutoMapper;
using ReportAttachment = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.ReportAttachment;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.ReportingService
{
    internal class ReportingServiceProxy : ProxyBase, IReportingServiceProxy
    {
        private const string ProxyName = "Reporting Service Proxy";
        private const string ModuleName = "BusinessOrchestrator";
        private const string SystemName = "Tech Tool";


        public ReportingServiceProxy(IServiceWrapperFactory serviceWrapperFactory, IMapper mapper)
            : base(serviceWrapperFactory, mapper)
        {
        }

        #region Public Methods

        /// <summary>
        /// Sends report to ReportingService with specified type.
        /// </summary>
        /// <param name="reportType">The type of the report.</param>
        /// <exception cref="FailedToSendReportException">If report was not send.</exception>
        public void SendReport(string reportType, IEnumerable<ReportAttachment> attachments)
        {
            Tracer.TraceVerboseEntered();

            // KeepLatestOnly is false here. Attachments are mapped eagerly with ToList, so a
            // mapping failure or a null attachments sequence throws before any service call is
            // made.
            var request = new SendReportRequest
            {
                ModuleName = ModuleName,
                SystemName = SystemName,
                KeepLatestOnly = false,
                ReportType = reportType,
                Attachments = attachments.Select(a => Mapper.Map<ReportAttachment, SeldeVan.Baf.ReportingService.DataContracts.ReportAttachment>(a)).ToList()
            };

            using (var wrapper = ServiceWrapperFactory.GetServiceWrapper<IReportingService>())
            {
                var response = wrapper.Request(s => s.SendReport(request));

                // Validation runs inside the using block, so the wrapper is still disposed when
                // validation throws, and the success trace below is written only when validation
                // passes.
                ValidateResponse(response);

                Tracer.TraceVerbose("{0} has been successfully delivered to ReportingService", reportType);
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Validates service response
        /// </summary>
        /// <param name="response">The response.</param>
        /// <exception cref="ProxyResponseWithErrorException">If ReportingService service response has an error.</exception>
        private void ValidateResponse(SendReportResponse response)
        {
            // A null response raises the proxy-level error tagged with ProxyName, while a Failed
            // result raises FailedToSendReportException; any other result value is accepted
            // without error.
            if (response == null)
            {
                throw new ProxyResponseWithErrorException(ProxyName, "Response is null");
            }

            if (response.Result == SendReportResult.Failed)
            {
                throw new FailedToSendReportException();
            }
        }

        #endregion
    }
}
