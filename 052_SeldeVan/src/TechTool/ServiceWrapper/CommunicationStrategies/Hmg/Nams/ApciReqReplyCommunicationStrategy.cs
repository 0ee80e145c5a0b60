/*
 * Sends APCI service calls through the synchronous request-reply HMG base, which wraps the input
 * in a ProcessMessage request and rejects null or ERROR replies. The XML payload that base returns
 * is converted into an NAMSMQApciProviderClientResponseType. The message header is built by the
 * injected INamsHmgInformation from the "APCI" prefix and the synchronous pattern.
 */
using System;
using System.Linq.Expressions;
using System.Xml;

using Torronix.NAMS.AC.Services.Interface;
using Torronix.NAMS.AC.Services.Interface.V2.MQContracts.Apci;

using SeldeVan.Baf.Hmg.Services.Interface;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.TechTool.ServiceWrapper.Adapters;
using SeldeVan.TechTool.ServiceWrapper.Communication;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain;


namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg.Nams
{
    public class ApciReqReplyCommunicationStrategy : ReqReplyHmgCommunicationStrategyBase<IApciService>
    {
        private INamsHmgInformation namsHmgInformation;

        public ApciReqReplyCommunicationStrategy(IGatewayFactory<IWsMqServices> gatewayFactory, IAdapterFactory<IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory, INamsHmgInformation namsHmgInformation)
            : base(gatewayFactory, serviceAdapterFactory, transformationStrategyFactory)
        {
            this.namsHmgInformation = namsHmgInformation;
        }

        protected override object PerformTransformedCommunication(LambdaExpression expression, object input, object callback, Guid trackingId = new Guid())
        {
            // The base returns the validated reply's XmlAnyPayload. It is cast to XmlElement
            // before conversion, and any other non-null type throws InvalidCastException.
            return ((XmlElement)base.PerformTransformedCommunication(expression, input, callback, trackingId)).ConvertToObject(typeof(NAMSMQApciProviderClientResponseType));
        }

        protected override HeaderInformation GetHmgHeaderInformation(LambdaExpression lambdaExpression)
        {
            // For a method M: ServiceName "NAMS-APCI_ReqRep_Sync", GimMsgType "APCI_M_REQ".
            return namsHmgInformation.GetHeaderInformation("APCI", PatternType.SynchronousRequestReply, lambdaExpression);
        }

        protected override void Dispose(bool isDisposing)
        {
            // Base disposal runs first. The header builder is dropped only when called with true.
            base.Dispose(isDisposing);
            if (isDisposing)
            {
                namsHmgInformation = null;
            }
        }
    }
}
