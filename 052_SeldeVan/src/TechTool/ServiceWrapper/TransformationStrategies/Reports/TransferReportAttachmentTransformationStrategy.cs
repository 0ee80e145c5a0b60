/*
 * Turns an outgoing report request into a TransferReportRequestMessage by mapping it with
 * AutoMapper, configuring the shared mapper on first use; responses come back unchanged.
 * SealRequest refuses calls after disposal and any request that is not an ITransferableReport,
 * tracing entry and exit on every path.
 */
#region Using Directives
using System;
using SeldeVan.Baf.TransferReportService.DataContracts;
using SeldeVan.Baf.Utility.ServiceContracts.ReportServices;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.ServiceWrapper.Configuration;
#endregion
namespace SeldeVan.TechTool.ServiceWrapper.TransformationStrategies.Reports
{
    public class TransferReportAttachmentTransformationStrategy : ITransformationStrategy
    {
        #region Private members.
        private bool isDisposed;
        #endregion
        #region Public methods.
        public object SealRequest(object request)
        {
            Tracer.TraceVerboseEntered();
            if (this.isDisposed)
            {
                Tracer.TraceVerboseLeaving();
                throw new ObjectDisposedException(GetType().FullName);
            }
            // A null request also fails this test.
            if ((request is ITransferableReport) == false)
            {
                Tracer.TraceVerboseLeaving();
                throw new ArgumentException($"request should be of {nameof(ITransferableReport)} but it's {request?.GetType().FullName ?? "null"}");
            }
            // Configures the shared mapper only when none exists yet, so later calls reuse it.
            if (AutoMapperConfiguration.Mapper == null)
            {
                AutoMapperConfiguration.Configure();
            }
            var transferReportRequestMessage = new TransferReportRequestMessage(
                AutoMapperConfiguration.Mapper.Map<ITransferableReport, TransferReportRequest>((ITransferableReport)request));
            Tracer.TraceVerboseLeaving();
            return transferReportRequestMessage;
        }

        /// <summary>
        /// Unlike SealRequest, this ignores both the disposed flag and the response type.
        /// </summary>
        public object UnsealResponse(Type responseType, object response)
        {
            return response;
        }

        #endregion
        #region Public disposable implementation.
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~TransferReportAttachmentTransformationStrategy()
        {
            this.Dispose(false);
        }
        #endregion
        #region Protected disposable implementation.
        /// <summary>
        /// Holds no resources, so disposal only sets the flag; the finalizer path sets it too.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            this.isDisposed = true;
        }
        #endregion
    }
}
