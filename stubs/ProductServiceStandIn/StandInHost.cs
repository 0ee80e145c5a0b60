// Stand-in for the product service host: one basicHttp endpoint for IProductService on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using SeldeVan.Waf.ProductService.Services;

namespace ProductServiceStandIn
{
    public sealed class StandInHost : IDisposable
    {
        private readonly ServiceHost host;

        public StandInHost(ProductDescription description, int port)
        {
            Address = new Uri(string.Format("http://127.0.0.1:{0}/ProductService", port));
            host = new ServiceHost(new StandInProductService(description));
            var endpoint = host.AddServiceEndpoint(typeof(IProductService), new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024 }, Address);
            DeclareUwaInformation(endpoint);
        }

        public Uri Address { get; private set; }

        /// <summary>
        /// The adapter list carries UWA information as AdapterInformation, which the contract does not declare known;
        /// both ends of a channel declare it (through the serializer behaviour, which Mono also consults).
        /// </summary>
        public static void DeclareUwaInformation(ServiceEndpoint endpoint)
        {
            foreach (var operation in endpoint.Contract.Operations)
            {
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operation.Behaviors.Add(new UwaKnownTypeBehavior(operation));
            }
        }

        private sealed class UwaKnownTypeBehavior : DataContractSerializerOperationBehavior
        {
            public UwaKnownTypeBehavior(OperationDescription operation) : base(operation)
            {
            }

            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, WithUwaInformation(knownTypes));
            }

            public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, WithUwaInformation(knownTypes));
            }

            private static IList<Type> WithUwaInformation(IList<Type> knownTypes)
            {
                var types = new List<Type>(knownTypes ?? new List<Type>());
                types.Add(typeof(UwaInformation));
                return types;
            }
        }

        public void Open()
        {
            host.Open();
        }

        public void Dispose()
        {
            if (host.State == CommunicationState.Opened)
            {
                host.Close();
            }
        }
    }
}
