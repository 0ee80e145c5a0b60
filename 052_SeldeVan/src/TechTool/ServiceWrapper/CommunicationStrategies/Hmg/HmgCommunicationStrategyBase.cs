using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Xml;
using SeldeVan.Baf.Hmg.Services.Interface;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.TechTool.ServiceWrapper.Communication;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg
{
    /// <summary>
    /// Base class for HMG communication strategy
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class HmgCommunicationStrategyBase<T> : TransformationCommunicationStrategyBase<T, IWsMqServices>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HmgCommunicationStrategyBase{T}"/> class.
        /// </summary>
        /// <param name="gatewayFactory">The gateway factory.</param>
        /// <param name="serviceAdapterFactory">The service adapter factory.</param>
        /// <param name="transformationStrategyFactory">The transformation strategy factory.</param>
        protected HmgCommunicationStrategyBase(IGatewayFactory<IWsMqServices> gatewayFactory,
            Adapters.IAdapterFactory<ServiceDomain.IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
        }
        
        /// <summary>
        /// Creates the fetch message request.
        /// </summary>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <returns></returns>
        protected FetchMessageRequest CreateFetchMessageRequest(LambdaExpression lambdaExpression, Guid trackingId)
        {
            return new FetchMessageRequest
                       {
                           Fetch = CreateFetchType(lambdaExpression, trackingId)
                       };
        }

        /// <summary>
        /// Creates the type of the fetch.
        /// </summary>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <returns></returns>
        protected FetchType CreateFetchType(LambdaExpression lambdaExpression, Guid trackingId)
        {
            return new FetchType
                       {
                           FetchOptions = CreateFetchOptionsType(),
                           Header = CreateHeaderType(lambdaExpression, trackingId)
                       };
        }

        /// <summary>
        /// Creates the type of the fetch options.
        /// </summary>
        /// <returns></returns>
        protected static FetchOptionsType CreateFetchOptionsType()
        {
            return new FetchOptionsType
                       {
                           ReturnMessagePayloadType = FetchOptionsTypeReturnMessagePayloadType.PAYLOAD
                       };
        }

        /// <summary>
        /// Creates the send message request.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <returns></returns>
        protected SendMessageRequest CreateSendMessageRequest(object input, LambdaExpression lambdaExpression, Guid trackingId)
        {
            return new SendMessageRequest
                       {
                           Message = CreateMessageType(input),
                           Send = CreateSendType(lambdaExpression, trackingId)
                       };
        }

        /// <summary>
        /// Creates the type of the send.
        /// </summary>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <returns></returns>
        protected SendType CreateSendType(LambdaExpression lambdaExpression, Guid trackingId)
        {
            return new SendType
                       {
                           Header = CreateHeaderType(lambdaExpression, trackingId)
                       };
        }

        /// <summary>
        /// Creates the process message request.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <returns></returns>
        protected ProcessMessageRequest CreateProcessMessageRequest(object input, LambdaExpression lambdaExpression, Guid trackingId)
        {
            return new ProcessMessageRequest
                       {
                           Message = CreateMessageType(input),
                           Process = CreateProcessType(lambdaExpression, trackingId)
                       };
        }

        /// <summary>
        /// Creates the type of the message.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        protected static MessageType CreateMessageType(object input)
        {
            return new MessageType
                       {
                           XmlAnyPayload = (XmlElement) input, 
                       };
        }
        
        /// <summary>
        /// Creates the type of the process.
        /// </summary>
        /// <param name="lambdaExpression">The lambda expression.</param>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <returns></returns>
        protected ProcessType CreateProcessType(LambdaExpression lambdaExpression, Guid trackingId)
        {
            return new ProcessType
                       {
                           Header = CreateHeaderType(lambdaExpression, trackingId)
                       };
        }

        /// <summary>
        /// Method that determines HMG header types.
        /// </summary>
        /// <param name="lambdaExpression">Expression for the lambda.</param>
        /// <param name="trackingId">The tracking id.</param>
        /// <returns>HMG header type</returns>
        protected virtual HeaderType CreateHeaderType(LambdaExpression lambdaExpression, Guid trackingId)
        {
            HeaderInformation headerInformation = GetHmgHeaderInformation(lambdaExpression);

            return new HeaderType
                       {
                           CreationTime = DateTime.UtcNow,
                           CreationTimeSpecified = true,
                           TrackingId = trackingId.ToString(),
                           GIMHeader = new List<HeaderTypeGIMHeader>
                                           {
                                               new HeaderTypeGIMHeader
                                                   {
                                                       Name = "GIMSenderId",
                                                       Value = headerInformation.GimSenderId
                                                   },
                                               new HeaderTypeGIMHeader
                                                   {
                                                       Name = "GIMMsgType",
                                                       Value = headerInformation.GimMsgType
                                                   },
                                               new HeaderTypeGIMHeader
                                                   {
                                                       Name = "GIMMsgTypeVersion",
                                                       Value = headerInformation.GimMsgTypeVersion
                                                   },
                                               new HeaderTypeGIMHeader
                                                   {
                                                       Name = "DestinationURI",
                                                       Value = headerInformation.GimDestinationUrl
                                                   },
                                           },
                           RoleId = headerInformation.RoleId,
                           Service = headerInformation.ServiceName,
                           ServiceVersion = headerInformation.ServiceVersion,
                           SourceSystemName = headerInformation.SourceSystemName,
                           Expiry = "500",
                           Priority = "5",
                       };
        }
        
        /// <summary>
        /// Method for getting specific HMG header information.
        /// </summary>
        /// <param name="lambdaExpression">Expression for the lambda.</param>
        /// <returns>HmgHeaderInformation</returns>
        protected abstract HeaderInformation GetHmgHeaderInformation(LambdaExpression lambdaExpression);
    }
}
