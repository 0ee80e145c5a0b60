// Stand-in for the product service host: a basicHttp endpoint for IProductService on 127.0.0.1:{port}, and the duplex
// contracts (named pipes on the real host) on netTcp, IProductServiceExtended on {port + 1}, IProductServiceStatus on
// {port + 2} (Mono shares no ports).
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
        private readonly ServiceHost duplexHost;

        public StandInHost(ProductDescription description, int port)
        {
            Address = new Uri(string.Format("http://127.0.0.1:{0}/ProductService", port));
            var service = new StandInProductService(description);
            host = new ServiceHost(service);
            var endpoint = host.AddServiceEndpoint(typeof(IProductService), new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024 }, Address);
            DeclareUwaInformation(endpoint);

            ExtendedAddress = new Uri(string.Format("net.tcp://127.0.0.1:{0}/ProductServiceExtended", port + 1));
            StatusAddress = new Uri(string.Format("net.tcp://127.0.0.1:{0}/ProductServiceStatus", port + 2));
            duplexHost = new ServiceHost(new DuplexProductService(service));
            DeclareUwaInformation(duplexHost.AddServiceEndpoint(typeof(IProductServiceExtended), CreateNetTcpBinding(), ExtendedAddress));
            duplexHost.AddServiceEndpoint(typeof(IProductServiceStatus), CreateNetTcpBinding(), StatusAddress);
        }

        public Uri Address { get; private set; }

        public Uri ExtendedAddress { get; private set; }

        public Uri StatusAddress { get; private set; }

        /// <summary>The netTcp binding of the duplex contracts, as their callers make it (no security: Mono has none on netTcp).</summary>
        public static NetTcpBinding CreateNetTcpBinding()
        {
            return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = 16 * 1024 * 1024 };
        }

        /// <summary>
        /// The adapter list carries UWA information as AdapterInformation; besides the contract's KnownType, the host
        /// declares it through the serializer behaviour, which Mono consults (BCom.Tests' host hangs under Mono without it).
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
            duplexHost.Open();
        }

        public void Dispose()
        {
            foreach (var opened in new[] { duplexHost, host })
            {
                if (opened.State == CommunicationState.Opened)
                {
                    opened.Close();
                }
            }
        }
    }
}
