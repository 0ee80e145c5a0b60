/*
 * Sends a transferable report to IReportService as fire-and-forget Hmg communication. The
 * overridden PerformTransformedCommunication accepts only an ITransferableReport. It stores the
 * report's type, parses the attachment bytes as UTF-8 XML, and hands that payload to the base with
 * the report Id. GetHmgHeaderInformation later builds the Hmg header from the stored report type.
 * That header is only meaningful after a report has passed through this instance.
 */
namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Reports
{
    using System;
    using System.Linq.Expressions;
    using System.Text;
    using System.Xml.Linq;

    using Baf.Hmg.Services.Interface;
    using Baf.Utility.Extensions;
    using Baf.Utility.ServiceContracts.ReportServices;
    using Baf.Utility.Tracing;

    using SeldeVan.TechTool.ServiceWrapper.Adapters;
    using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg;
    using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain;

    using SeldeVan.TechTool.ServiceWrapper.Communication;

    public class ReportFireForgetCommunicationStrategy : FireForgetHmgCommunicationStrategyBase<IReportService>
    {
        /// <summary>
        /// Holds the report type of the latest call; GetHmgHeaderInformation and GetServiceVersion
        /// read it.
        /// </summary>
        private string reportType;

        public ReportFireForgetCommunicationStrategy(
            IGatewayFactory<IWsMqServices> gatewayFactory,
            IAdapterFactory<IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
        }

        protected override object PerformTransformedCommunication(LambdaExpression expression, object input, object callback, Guid trackingId = default(Guid))
        {
            Tracer.TraceVerboseEntered();
            var report = input as ITransferableReport;
            // Null input and input of any other type both end here with InvalidCastException,
            // after the leaving trace is written.
            if (report == null)
            {
                Tracer.TraceVerboseLeaving();
                throw new InvalidCastException("The in input is null or is not a ITransferableReport");
            }
            
            this.reportType = report.ReportType;
            // The attachment must be UTF-8 encoded XML; XElement.Parse throws on malformed content
            // before anything is sent.
            var xmlPayload = XElement.Parse(Encoding.UTF8.GetString(report.Attachment.Content)).ConvertToXmlElement();

            // The report's Id is passed as tracking id in place of this method's trackingId
            // parameter.
            var retorno = base.PerformTransformedCommunication(expression, xmlPayload, callback, false, report.Id);
            Tracer.TraceVerboseLeaving();
            return retorno;
        }

        protected override HeaderInformation GetHmgHeaderInformation(LambdaExpression lambdaExpression)
        {
            var version = this.GetServiceVersion();
            // For report type ApciDBUpdateReport, ServiceName is "TECHTOOL-ApciDBUpdateReport" and
            // both versions are "1.2.0". The lambda is not consulted.
            return new HeaderInformation
            {
                GimSenderId = "TechTool",
                ServiceName = "TECHTOOL-" + this.reportType,
                ServiceVersion = version,
                GimMsgType = this.reportType,
                GimMsgTypeVersion = version,
                SourceSystemName = "TechTool"
            };
        }

        private string GetServiceVersion()
        {
            // Only ApciDBUpdateReport maps to 1.2.0; every other value, null included, gets 1.0.0.
            switch (this.reportType)
            {
                case "ApciDBUpdateReport":
                    return "1.2.0";

                default:
                    return "1.0.0";
            }
        }
    }
}
