/*
 * Transfers a report by calling TransferReport on an ITransferReportService gateway, without the
 * HMG message layer, and sorts failures into two exception kinds. PerformTransformedCommunication
 * accepts only a TransferReportRequestMessage. A CommunicationException thrown by the call is
 * rewrapped as a TemporaryCommunicationException. A completed call that reports the message as not
 * transferred raises a plain CommunicationException. A successful transfer returns null, so
 * callers get no output object.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using SeldeVan.Baf.Hmg.Services.Interface;
using SeldeVan.Baf.TransferReportService.DataContracts;
using SeldeVan.Baf.TransferReportService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.ReportServices;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Reports
{
    /// <summary>
    /// Defines WMB Communication Stategy class.
    /// </summary>
    public class ReportWmbCommunicationStrategy : TransformationCommunicationStrategyBase<IReportService, ITransferReportService>
    {
        public ReportWmbCommunicationStrategy(Communication.IGatewayFactory<ITransferReportService> gatewayFactory, 
            Adapters.IAdapterFactory<ServiceDomain.IServiceAdapter> serviceAdapterFactory, ITransformationStrategyFactory transformationStrategyFactory)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
        }

        /// <summary>
        /// Performs the transformed communication.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="input">The input.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <returns></returns>
        /// <exception cref="SeldeVan.Baf.Utility.ServiceContracts.ReportServices.TemporaryCommunicationException">The message was not transferred to the server</exception>
        /// <exception cref="System.ServiceModel.CommunicationException">The message was not transferred to the server</exception>
        protected override object PerformTransformedCommunication(LambdaExpression expression, object input,
            object callback, Guid trackingId = new Guid())
        {
            Tracer.TraceVerboseEntered();

            TransferReportRequestMessage transferReportRequest = input as TransferReportRequestMessage;

            // A null input and an input of the wrong type both throw InvalidCastException.
            if (transferReportRequest == null)
            {
                Tracer.TraceVerboseLeaving();
                throw new InvalidCastException("The in input is null or is not a TransferReportRequestMessage");
            }

            TransferReportResponse transferResponse;
            try
            {
                // Only failures of the call itself are caught here. The wrapper carries the caught
                // exception's InnerException, not the caught exception.
                transferResponse = Execute<TransferReportResponse>(s => s.TransferReport(transferReportRequest), callback);
            }
            catch (CommunicationException e)
            {
                Tracer.TraceVerboseLeaving();
                throw new TemporaryCommunicationException("The message was not transferred to the server", e.InnerException);
            }

            // This check sits outside the try block, so a refused transfer stays a plain
            // CommunicationException and is not turned into the temporary kind.
            if (!transferResponse.Transferred)
            {
                Tracer.TraceVerboseLeaving();
                throw new CommunicationException("The message was not transferred to the server");
            }

            Tracer.TraceVerboseLeaving();
            return null;
        }
    }
}
