using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using SeldeVan.Baf.Hmg.Services.Interface;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Exceptions;
using SeldeVan.TechTool.ServiceWrapper.Communication;
using SeldeVan.TechTool.ServiceWrapper.Configuration;
using System.Threading;
using System.Linq.Expressions;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg
{
    /// <summary>
    /// Class defines methods for use with an asynchronous communication with the Hmg.
    /// </summary>
    /// <typeparam name="T">Service that the class will communicate with.</typeparam>
    public abstract class AsyncHmgCommunicationStrategyBase<T> : HmgCommunicationStrategyBase<T>
    {
        private IList<TimeSpan> pollingTimeList;
        private int pollingTimeIndex;
        private readonly IPollingTimeFactory pollingTimeFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncHmgCommunicationStrategyBase{T}" /> class.
        /// </summary>
        /// <param name="gatewayFactory">Gateway factory used during the creation of the gateway.</param>
        /// <param name="serviceAdapterFactory">The service adapter factory.</param>
        /// <param name="transformationStrategyFactory">The transformation strategy factory.</param>
        /// <param name="pollingTimeFactory">A PollingTimeFactory.</param>
        protected AsyncHmgCommunicationStrategyBase(IGatewayFactory<IWsMqServices> gatewayFactory,
            Adapters.IAdapterFactory<ServiceDomain.IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory,
            IPollingTimeFactory pollingTimeFactory)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
            if (pollingTimeFactory == null)
            {
                throw new ArgumentNullException("pollingTimeFactory");
            }

            this.pollingTimeFactory = pollingTimeFactory;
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
            var xmlElementInput = input.ConvertToXmlElement();

            string key = GetKey(lambdaExpression);
            pollingTimeList = pollingTimeFactory.Create(key);
            pollingTimeIndex = 0;
            TimeSpan serviceConfigurationTimeOut = GetServiceInformation<T>(lambdaExpression).Timeout;
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            if (trackingId == Guid.Empty)
            {
                trackingId = Guid.NewGuid();
            }

            Tracer.TraceInformation("Tracking Id: '{0}'", trackingId);

            SendMessageResponse sendMessageResponse = Execute<SendMessageResponse>(s => s.SendMessage(CreateSendMessageRequest(xmlElementInput, lambdaExpression, trackingId)), callback);
            ValidateResponse(sendMessageResponse);

            bool hasMessageExpired = false;
            while (stopwatch.Elapsed < serviceConfigurationTimeOut)
            {
                Thread.Sleep(GetNextWaitTimeSpan());

                FetchMessageResponse fetchMessageResponse = Execute<FetchMessageResponse>(s => s.FetchMessage(this.CreateFetchMessageRequest(lambdaExpression, trackingId)), callback);
                ValidateResponse(fetchMessageResponse);

                var receiveMessageType = fetchMessageResponse.ReceiveMessage.First();
                var result = receiveMessageType.Receive.Response.Result;

                switch (result.Status)
                {
                    case ResultTypeStatus.Success:
                        stopwatch.Stop();
                        return receiveMessageType.Message.XmlAnyPayload;
                    default:
                        switch (result.ErrorCode)
                        {
                            case "2017": // Response queue empty
                                break;
                            case "6004": // Not fetchable (lock time)
                                if (hasMessageExpired == false)
                                {
                                    hasMessageExpired = true;
                                    break;
                                }

                                throw CreateHmgCommunicationStrategyException(result);
                            default: // Unknown error
                                throw CreateHmgCommunicationStrategyException(result);
                        }

                        break;
                }
            }

            stopwatch.Stop();
            throw new HmgCommunicationStrategyException(
                string.Format("A Timeout happened for this operation. Timeout Limit: '{0}'. Elapsed Time: '{1}'", serviceConfigurationTimeOut, stopwatch.Elapsed));
        }

        /// <summary>
        /// Gets the next time to wait for a response based on the previous was non successful.
        /// </summary>
        /// <returns></returns>
        protected virtual TimeSpan GetNextWaitTimeSpan()
        {
            var index = pollingTimeIndex >= pollingTimeList.Count ? pollingTimeList.Count - 1 : pollingTimeIndex;
            pollingTimeIndex++;
            return pollingTimeList[index];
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
                throw new HmgCommunicationStrategyException(
                    string.Format("Received error from HMG Server. Code: '{0}'. Message: '{1}'.", result.ErrorCode, result.ErrorMsg))
                    {
                        ErrorCode = result.ErrorCode,
                        Description = result.ErrorMsg
                    };
            }
        }

        /// <summary>
        /// Validates the response from a FetchMessage to HMG.
        /// </summary>
        /// <param name="response">Response from FetchMessage.</param>
        /// <exception cref="HmgCommunicationStrategyException">
        /// Included exception for when 
        /// <see cref="FetchMessageResponse"/>, 
        /// <see cref="Receive"/>,
        /// <see cref="ResponseType"/> or 
        /// <see cref="ResultType"/> is null.
        /// </exception>
        protected void ValidateResponse(FetchMessageResponse response)
        {
            // Can receive no messages on the the queue.
            if (response == null || response.ReceiveMessage == null || !response.ReceiveMessage.Any())
            {
                throw new HmgCommunicationStrategyException("Ivalid HMG.FetchMessageResponse received as response.");
            }

            foreach (var receiveMessageType in response.ReceiveMessage)
            {
                ValidateReceiveMessageType(receiveMessageType);
            }
        }

        /// <summary>
        /// Validates the response from a FetchMessage to HMG.
        /// </summary>
        /// <param name="receiveMessageType">Response from FetchMessage.</param>
        /// <exception cref="HmgCommunicationStrategyException">
        /// Included exception for when 
        /// <see cref="ReceiveMessageType"/>, 
        /// <see cref="Receive"/>,
        /// <see cref="ResponseType"/> or 
        /// <see cref="ResultType"/> is null.
        /// </exception>
        protected void ValidateReceiveMessageType(ReceiveMessageType receiveMessageType)
        {
            if (receiveMessageType == null || receiveMessageType.Receive == null || receiveMessageType.Receive.Response == null || receiveMessageType.Receive.Response.Result == null)
            {
                throw new HmgCommunicationStrategyException("Invalid HMG.ReceiveMessageType received as response.");
            }
        }

        /// <summary>
        /// Gets <see cref="HmgCommunicationStrategyException" /> based on <paramref name="result" />.
        /// </summary>
        /// <param name="result">Result with error.</param>
        /// <returns>
        ///   <see cref="HmgCommunicationStrategyException" /> based on <paramref name="result" />.
        /// </returns>
        protected static HmgCommunicationStrategyException CreateHmgCommunicationStrategyException(ResultType result)
        {
            return new HmgCommunicationStrategyException(
                string.Format("Received error from HMG Server. Code: '{0}'. Message: '{1}'.", result.ErrorCode, result.ErrorMsg))
                {
                    ErrorCode = result.ErrorCode,
                    Description = result.ErrorMsg
                };
        }
    }
}
