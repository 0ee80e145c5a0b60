/*
 * Runs a synchronous request-reply exchange with the HMG server for service interface T.
 * PerformTransformedCommunication converts the input to XML and ensures a tracking id. It then
 * sends a ProcessMessage request through Execute, checks the reply with ValidateResponse, and
 * returns the raw XML payload for derived strategies to convert.
 */
using System;
using System.Linq.Expressions;

using SeldeVan.Baf.Hmg.Services.Interface;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.ServiceWrapper.Adapters;
using SeldeVan.TechTool.ServiceWrapper.Communication;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Exceptions;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain;



namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg
{
    public abstract class ReqReplyHmgCommunicationStrategyBase<T> : HmgCommunicationStrategyBase<T>
    {
        protected ReqReplyHmgCommunicationStrategyBase(IGatewayFactory<IWsMqServices> gatewayFactory, IAdapterFactory<IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
        }

        protected override object PerformTransformedCommunication(LambdaExpression lambdaExpression, object input, object callback, Guid trackingId = new Guid())
        {
            var xmlElementInput = input.ConvertToXmlElement();
            // A caller that passes no id gets the default Guid.Empty. That is replaced by a new
            // Guid, so each traced request carries a distinct id.
            if (trackingId == Guid.Empty)
            {
                trackingId = Guid.NewGuid();
            }

            Tracer.TraceInformation("Tracking Id: '{0}'", trackingId);

            // The request is built inside the lambda, when Execute runs it against the service,
            // not beforehand.
            ProcessMessageResponse response = Execute<ProcessMessageResponse>(s => s.ProcessMessage(CreateProcessMessageRequest(xmlElementInput, lambdaExpression, trackingId)), callback);
            ValidateResponse(response);
            return response.Message.XmlAnyPayload;
        }

        protected void ValidateResponse(ProcessMessageResponse response)
        {
            // Each link of Receive.Response.Result must be present. Any null, including a null
            // response, becomes an HmgCommunicationStrategyException.
            if (response == null || response.Receive == null
               || response.Receive.Response == null || response.Receive.Response.Result == null)
            {
                throw new HmgCommunicationStrategyException("Ivalid HMG.FetchMessageResponse received as response.");
            }

            // The cast throws InvalidCastException if Result is not a ResultType. An ERROR status
            // puts the code and message into the exception text and also into its ErrorCode and
            // Description.
            var result = (ResultType)response.Receive.Response.Result;
            if (result.Status == ResultTypeStatus.ERROR)
            {
                throw new HmgCommunicationStrategyException(string.Format("Received error from HMG Server. Code: '{0}'. Message: '{1}'.",
                        result.ErrorCode, result.ErrorMsg)) { ErrorCode = result.ErrorCode, Description = result.ErrorMsg };
            }
        }
    }
}
