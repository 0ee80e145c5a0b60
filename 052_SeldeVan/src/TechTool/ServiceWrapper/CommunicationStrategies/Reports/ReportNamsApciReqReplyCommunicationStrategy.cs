/*
 * Sends a report to NAMS as an APCI update request through the HMG request/reply base, and turns
 * the reply into a typed response or an exception. ExtractInputFromExpression requires an
 * ITransferableReport, keeps its Id in savedTrackingId, and deserializes the attachment into a
 * ReportApciUpdateResultRequest. PerformTransformedCommunication uses savedTrackingId as the
 * tracking id when it is set, converts the XML reply into a NAMSMQApciProviderClientResponseType,
 * and maps faults and FATAL results to exceptions. Header lookup and output conversion both use a
 * fixed expression on IApciService.ReportApciUpdateResult instead of the caller's expression.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Text;
using SeldeVan.Baf.Hmg.Services.Interface;
using SeldeVan.Baf.Utility.ServiceContracts.ReportServices;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Tracing;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.Apci;
using Torronix.NAMS.AC.Services.Interface.V2.MQContracts.Apci;
using SeldeVan.TechTool.ServiceWrapper.Communication;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg.Nams;
using Torronix.NAMS.AC.Services.Interface;
using System.Xml;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Reports
{
    /// <summary>
    /// Defines NAMS APCI Request Reply Communication Stategy class.
    /// </summary>
    public class ReportNamsApciReqReplyCommunicationStrategy : ReqReplyHmgCommunicationStrategyBase<IReportService>
    {
        /// <summary>
        /// Supplies the GIM header values used in GetHmgHeaderInformation.
        /// </summary>
        private readonly INamsHmgInformation namsHmgInformation;

        /// <remarks>
        /// Sometimes when a message failed to be sent into a NAMS application server, it will try to sent it 
        /// again into the NAMS server, if it failed again a new Tracking Id per message will be created. To 
        /// avoid that, we need to save the initial tracking ID, then if it fails the initial tracking ID will 
        /// be used.
        /// </remarks>
        private Guid savedTrackingId;

        public ReportNamsApciReqReplyCommunicationStrategy(IGatewayFactory<IWsMqServices> gatewayFactory,
            Adapters.IAdapterFactory<ServiceDomain.IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory, 
            INamsHmgInformation namsHmgInformation)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
            this.namsHmgInformation = namsHmgInformation;
        }

        /// <summary>
        /// Performs the transformed communication.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="input">The input.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <returns></returns>
        protected override object PerformTransformedCommunication(LambdaExpression expression, object input,
            object callback, Guid trackingId = new Guid())
        {
            Tracer.TraceVerboseEntered();

            // A non-empty savedTrackingId wins over the caller's trackingId, so a report with Id X
            // is sent with tracking id X on every attempt. The base result is cast to XmlElement,
            // so a reply of any other type throws InvalidCastException.
            NAMSMQApciProviderClientResponseType reportApciUpdateResultResponse = ((XmlElement)base.PerformTransformedCommunication(expression, input, callback, (savedTrackingId == Guid.Empty) ? trackingId : savedTrackingId)).ConvertToObject<NAMSMQApciProviderClientResponseType>();
            // The body item is either a fault contract or an update result; for an update result,
            // 'as' gives null and the fault branch is skipped.
            Torronix.NAMS.MessageObjects.ExternalSC.FaultContracts.DefaultFaultContractType defaultFault =
                reportApciUpdateResultResponse.ResponseMessageBody.Item as Torronix.NAMS.MessageObjects.ExternalSC.FaultContracts.DefaultFaultContractType;

            if (defaultFault != null)
            {
                Tracer.TraceWarning("Error from NAMS,  ErrorNumber:{0}, ErrorMsg:{1}, Category:{2}, Description:{3}", defaultFault.ErrorNumber, defaultFault.ErrorMsg, defaultFault.Category, defaultFault.Description);

                // Error number 201 becomes a TemporaryCommunicationException. Any other fault
                // number becomes a plain CommunicationException.
                if (defaultFault.ErrorNumber == 201)
                {
                    Tracer.TraceVerboseLeaving();
                    throw new TemporaryCommunicationException(defaultFault.ErrorMsg);
                }

                Tracer.TraceVerboseLeaving();
                throw new CommunicationException(
                    string.Format("There is an error on the response from NAMS: {0}", defaultFault.ErrorMsg));
            }

            // This is a direct cast, so an item that is neither a DefaultFaultContractType nor a
            // ReportApciUpdateResultResponseType throws InvalidCastException here.
            ReportApciUpdateResultResponseType responseResult = (ReportApciUpdateResultResponseType) reportApciUpdateResultResponse.ResponseMessageBody.Item;
            // Only FATAL severity is treated as an error; every other severity falls through to
            // returning the response.
            if (responseResult.ResponseResult.Severity == Torronix.NAMS.MessageObjects.ExternalSC.V2.SeverityType.FATAL)
            {
                var responseResultError = responseResult.ResponseResult;

                Tracer.TraceVerbose("Error in NAMS response, message:{0}, ReturnCode:{1}, Severity:{2}",
                    responseResultError.Message, responseResultError.ReturnCode, responseResultError.Severity);

                // Return code 201 is mapped the same way as fault number 201: temporary for 201,
                // plain CommunicationException otherwise.
                if (responseResultError.ReturnCode == 201)
                {
                    Tracer.TraceVerboseLeaving();
                    throw new TemporaryCommunicationException(responseResultError.Message);
                }

                Tracer.TraceVerboseLeaving();
                throw new CommunicationException(
                    string.Format("There is an error on the response from NAMS: {0}", responseResultError.Message));
            }

            Tracer.TraceVerboseLeaving();
            // Returns the deserialized response object rather than the raw XmlElement.
            return reportApciUpdateResultResponse;
        }

        /// <summary>
        /// Converts the output.
        /// </summary>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <param name="output">The output.</param>
        /// <returns></returns>
        protected override object ConvertOutput(LambdaExpression lambdaExpression, object output)
        {
            // The caller's expression is replaced by one on IApciService.ReportApciUpdateResult,
            // so the base converts the output against that operation's response type.
            Expression<Func<IApciService, ReportApciUpdateResultResponse>> convertedLambdaExpression =
                (service => service.ReportApciUpdateResult(default(ReportApciUpdateResultRequest)));

            return base.ConvertOutput(convertedLambdaExpression, output);
        }

        /// <summary>
        /// Extracts input from expression.
        /// </summary>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <returns></returns>
        /// <exception cref="System.InvalidCastException">The in input is null or is not a ITransferableReport</exception>
        protected override object ExtractInputFromExpression(LambdaExpression lambdaExpression)
        {
            Tracer.TraceVerboseEntered();
            // With 'as', a null input and an input that is not an ITransferableReport both end in
            // the InvalidCastException branch.
            ITransferableReport transferableReport = base.ExtractInputFromExpression(lambdaExpression) as ITransferableReport;
            if (transferableReport == null)
            {
                Tracer.TraceVerboseLeaving();
                throw new InvalidCastException("The in input is null or is not a ITransferableReport");
            }

            // The Id is stored on the instance, so it stays in place for later
            // PerformTransformedCommunication calls until another report overwrites it.
            savedTrackingId = transferableReport.Id;

            // The attachment bytes are decoded as UTF-8 XML and deserialized into the request that
            // is returned as the communication input.
            ReportApciUpdateResultRequest reportApciUpdateResultRequest =
                Encoding.UTF8.GetString(transferableReport.Attachment.Content).DeserializeFromXml<ReportApciUpdateResultRequest>();

            Tracer.TraceVerboseLeaving();
            return reportApciUpdateResultRequest;
        }

        /// <summary>
        /// Gets the HMG header information.
        /// </summary>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <returns></returns>
        protected override HeaderInformation GetHmgHeaderInformation(LambdaExpression lambdaExpression)
        {
            Tracer.TraceVerboseEntered();

            Expression<Func<IApciService, ReportApciUpdateResultResponse>> convertedLambdaExpression =
                (service => service.ReportApciUpdateResult(default(ReportApciUpdateResultRequest)));

            // Header values are looked up by the "APCI" key, the synchronous request/reply pattern
            // and the fixed ReportApciUpdateResult expression. The caller's lambdaExpression has
            // no effect on the header.
            HeaderInformation headerInformation =
                this.namsHmgInformation.GetHeaderInformation(
                    "APCI",
                    PatternType.SynchronousRequestReply, 
                    convertedLambdaExpression);

            Tracer.TraceVerboseLeaving();
            return headerInformation;
        }
    }
}
