using System;
using System.Linq.Expressions;
using System.Xml;
using SeldeVan.Baf.Hmg.Services.Interface;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.ServiceContracts.ReportServices;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Exceptions;
using SeldeVan.TechTool.ServiceWrapper.Communication;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg
{
    /// <summary>
    /// Class defines methods for use with an asynchronous communication with the Hmg.
    /// </summary>
    /// <typeparam name="T">Service that the class will communicate with.</typeparam>
    public abstract class FireForgetHmgCommunicationStrategyBase<T> : HmgCommunicationStrategyBase<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FireForgetHmgCommunicationStrategyBase{T}" /> class.
        /// </summary>
        /// <param name="gatewayFactory">Gateway factory used during the creation of the gateway.</param>
        /// <param name="serviceAdapterFactory">The service adapter factory.</param>
        /// <param name="transformationStrategyFactory">The transformation strategy factory.</param>
        protected FireForgetHmgCommunicationStrategyBase(IGatewayFactory<IWsMqServices> gatewayFactory,
            Adapters.IAdapterFactory<ServiceDomain.IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
        }

        /// <summary>
        /// Defines the framework for making synchronous calls to HMG and converting the responses to the appropriate types.
        /// </summary>
        /// <param name="lambdaExpression">Required service information.</param>
        /// <param name="input">The input message.</param>
        /// <param name="callback">A callback required in the gateway.</param>
        /// <param name="trackingId">Used to track the original messages in BusinessActivityMonitor (Optional).</param>
        /// <returns>An returned object converted to the appropriate output type for the communication.</returns>
        /// <remarks>This method executes the basic steps required to transform the communication with HMG. This includes:
        /// - Serialize The input to the appropriate format if need.
        /// - Fetch / Wait until the data arrives.
        /// - Convert the result to output type if need.</remarks>
        protected override object PerformTransformedCommunication(LambdaExpression lambdaExpression, object input, object callback, Guid trackingId = new Guid())
        {
            return PerformTransformedCommunication(lambdaExpression, input, callback, true, trackingId);
        }

        /// <summary>This method executes the basic steps required to transform the communication with HMG. This includes:
        /// - Serialize The input to the appropriate format if need.
        /// - Send the message.</summary>
        /// <param name="lambdaExpression">Required service information.</param>
        /// <param name="input">The input message.</param>
        /// <param name="callback">A callback required in the gateway.</param>
        /// <param name="serializeInputToXml">Indicates that the input will need to be serialized for the Hmg.</param>
        /// <param name="trackingId">Used to track the original messages in BusinessActivityMonitor (Optional).</param>
        /// <returns>Object in the format designated by the HMG.</returns>
        /// <exception cref="System.ArgumentException">Input must be a XmlElement if serializeInputToXml is false</exception>
        protected virtual object PerformTransformedCommunication(LambdaExpression lambdaExpression, object input, object callback, bool serializeInputToXml, Guid trackingId = new Guid())
        {
            if (!serializeInputToXml &&
                !(input is XmlElement))
            {
                throw new ArgumentException("Input must be a XmlElement if serializeInputToXml is false", "input");
            }
            
            XmlElement xmlElementInput = serializeInputToXml ? input.ConvertToXmlElement() : (XmlElement)input;
            
            if (trackingId == Guid.Empty)
            {
                trackingId = Guid.NewGuid();
            }

            Tracer.TraceInformation("Tracking Id: '{0}'", trackingId);

            SendMessageResponse sendMessageResponse = Execute<SendMessageResponse>(s => s.SendMessage(CreateSendMessageRequest(xmlElementInput, lambdaExpression, trackingId)), callback);
            ValidateResponse(sendMessageResponse);
            
            return null;
        }

        /// <summary>
        /// Validates the response from a SendMessage to HMG.
        /// </summary>
        /// <param name="response">Response from SendMessage.</param>
        /// <exception cref="HmgCommunicationStrategyException">
        /// Invalid HMG.SendMessageResponse received as response.
        /// or
        /// Received error from HMG Server. Code: '{0}'. Message: '{1}'..FormatWith(result.ErrorCode, result.ErrorMsg)
        /// </exception>
        protected void ValidateResponse(SendMessageResponse response)
        {
            if (response == null || response.Receive == null || response.Receive.Response == null || response.Receive.Response.Result == null)
            {
                throw new HmgCommunicationStrategyException("Invalid HMG.SendMessageResponse received as response.");
            }

            ResultType result = response.Receive.Response.Result;
            if (result.Status == ResultTypeStatus.Error)
            { 
            	switch (result.ErrorCode)
            	{
            		case "3001": // duplicate Message Id
            			throw new TemporaryCommunicationException(
                            string.Format("Received error from HMG Server. Code: '{0}'. Message: '{1}'.", result.ErrorCode, result.ErrorMsg));    				
            		case "5002": // database failure
            			throw new TemporaryCommunicationException(
                            string.Format("Received error from HMG Server. Code: '{0}'. Message: '{1}'.", result.ErrorCode, result.ErrorMsg));    				
            		case "6001": // message queueing failed
            			throw new TemporaryCommunicationException(
                            string.Format("Received error from HMG Server. Code: '{0}'. Message: '{1}'.", result.ErrorCode, result.ErrorMsg));    				
            		default:
            			throw new HmgCommunicationStrategyException( 
                            string.Format("Received error from HMG Server. Code: '{0}'. Message: '{1}'.", result.ErrorCode, result.ErrorMsg)) 
                            { 
                                ErrorCode = result.ErrorCode, 
                                Description = result.ErrorMsg 
                            }; 
            	}
            }
        }
    }
}
