/*
 * Runs a synchronous request-reply call to the product update service through the messaging
 * gateway pipeline inherited from ReqReplyHmgCommunicationStrategyBase, then turns the XML reply
 * into a typed response object. The base class drives the call and asks GetHmgHeaderInformation
 * for the message header. That header comes from an injected INamsHmgInformation.
 * PerformTransformedCommunication adds only the last step, converting the XML to an object.
 * Dispose drops the header source after the base has released its own resources.
 */
using System;
using System.Linq.Expressions;
using System.Xml;
using SeldeVan.Baf.Hmg.Services.Interface;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.TechTool.ServiceWrapper.Adapters;
using SeldeVan.TechTool.ServiceWrapper.Communication;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain;
using V2 = Torronix.NAMS.AC.Services.Interface.V2.MQContracts.ProductUpdate;
using VSI = Torronix.NAMS.AC.Services.Interface;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg.Nams
{
    /// <summary>
    /// Synchronous request-response communication strategy
    /// for the product update microservice, received from NAMS
    /// </summary>
    public class ProductUpdateReqReplyCommunicationStrategy : ReqReplyHmgCommunicationStrategyBase<VSI.IProductUpdateService>
    {
        /// <summary>
        /// Supplies the header information for every call; set once in the constructor and cleared
        /// only by Dispose.
        /// </summary>
        private INamsHmgInformation namsHmgInformation;

        /// <summary>
        /// Initializes a new instance of <see cref="ProductUpdateReqReplyCommunicationStrategy"/>
        /// </summary>
        /// <param name="gatewayFactory">Gateway factory</param>
        /// <param name="serviceAdapterFactory">Service adapter factory</param>
        /// <param name="transformationStrategyFactory">Transformation strategy factory</param>
        /// <param name="namsHmgInformation">NAMS HMG information</param>
        public ProductUpdateReqReplyCommunicationStrategy(
            IGatewayFactory<IWsMqServices> gatewayFactory,
            IAdapterFactory<IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory,
            INamsHmgInformation namsHmgInformation)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
            // Failing fast here keeps GetHmgHeaderInformation from dereferencing null on the first
            // call.
            if (namsHmgInformation == null)
                throw new ArgumentNullException("namsHmgInformation");

            this.namsHmgInformation = namsHmgInformation;
        }

        /// <summary>
        /// Deserializes the result to the response
        /// payload object
        /// </summary>
        /// <param name="expression">Communication expression to perform</param>
        /// <param name="input">Transformed communication input</param>
        /// <param name="callback">Asynchronous invocation state if this is an asynchronous invocation, or
        /// <c>null</c> if this is a synchronous invocation</param>
        /// <param name="trackingId"><see cref="Guid"/> instance used to track service execution throughout ST application</param>
        /// <returns>Transformed communication output</returns>
        protected override object PerformTransformedCommunication(LambdaExpression expression, object input, object callback, Guid trackingId = default(Guid))
        {
            // The base performs the actual exchange; the cast assumes it returns an XmlElement,
            // and any other non-null reply type throws InvalidCastException here.
            XmlElement xmlOutput = (XmlElement)base.PerformTransformedCommunication(expression, input, callback, trackingId);

            // Maps the XML reply onto the V2 product update response contract, so callers receive
            // that object rather than raw XML.
            return xmlOutput.ConvertToObject(typeof(V2.NAMSMQProductUpdateProviderClientResponseType));
        }

        /// <summary>
        /// Builds the Hmg header information for the service
        /// </summary>
        /// <param name="lambdaExpression">Communication expression</param>
        /// <returns>Hmg header information</returns>
        protected override HeaderInformation GetHmgHeaderInformation(LambdaExpression lambdaExpression)
        {
            // Every call from this strategy is labelled as the ProductUpdate service with the
            // synchronous request-reply pattern; the expression is passed through unchanged.
            return this.namsHmgInformation.GetHeaderInformation(
                "ProductUpdate",
                PatternType.SynchronousRequestReply,
                lambdaExpression);
        }

        /// <summary>
        /// Releases the unmanaged resources that are used by the object and, optionally, releases the managed resources.
        /// </summary>
        /// <param name="isDisposing">Indicates if this method is being called by the Dispose method and disposing of unmanaged resources</param>
        protected override void Dispose(bool isDisposing)
        {
            // The base class is disposed first, while the header source is still set.
            base.Dispose(isDisposing);

            if (isDisposing)
            {
                // Dropping the reference lets the header source be collected; after this, building
                // a header would fail on a null reference.
                this.namsHmgInformation = null;
            }
        }
    }
}
