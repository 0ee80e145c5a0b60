/*
 * Shares one state provider between processes through .NET Remoting over a loopback TCP channel.
 * The first caller inside a WPF Application that finds nothing listening on the port registers the
 * channel and publishes StateProvider.Instance. Every getter then builds a TCP proxy, and an
 * in-Application caller whose local instance matches the proxy's CreateDate gets the local
 * instance with subscription marked supported. GetPublisher refuses unless that swap happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Windows;

using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.StateProvider
{
    public class StateProviderFactory : IStateProviderFactory
    {
        /// <summary>
        /// Used by the listener check, the channel registration and the proxy URL alike, so all
        /// three agree.
        /// </summary>
        private const int PortNumber = 8895;
        private const string Url = "StateProvider";
        private const string ChannelName = "StateProviderChannel";
        private const string AppName = "StateProviderApp";
        private const string Localhost = "127.0.0.1";

        /// <summary>
        /// The Application.Current check comes first, so a process without one never reads
        /// CreateDate through the proxy and simply keeps it. Equal CreateDate values mean this
        /// process holds the published object, so the direct reference replaces the proxy and
        /// subscription is reported as supported; otherwise the flag stays false.
        /// </summary>
        public IStateProvider GetProvider(out bool isSubscriptionSupported)
        {
            Tracer.TraceVerboseEntered();

            InitializeIfNeeded();

            var stateProvider = GetRemoteInstance();
            isSubscriptionSupported = false;
            if (Application.Current != null && StateProvider.Instance.CreateDate == stateProvider.CreateDate)
            {
                isSubscriptionSupported = true;
                stateProvider = StateProvider.Instance;
            }

            Tracer.TraceVerbose("Provider isSubscriptionSupported = {0}", isSubscriptionSupported);
            Tracer.TraceVerboseLeaving();

            return stateProvider;
        }

        /// <summary>
        /// GetReporter, GetAsyncReporter and GetRetriever return the same object GetProvider would,
        /// typed down to one role; it may be a proxy or the local instance.
        /// </summary>
        public IStateReporter GetReporter()
        {
            Tracer.TraceVerboseEntered();

            var stateProvider = InitializeIfNeededAndGetProvider();

            Tracer.TraceVerboseLeaving();

            return stateProvider;
        }

        public IStateReporterAsync GetAsyncReporter()
        {
            Tracer.TraceVerboseEntered();
            var stateProvider = InitializeIfNeededAndGetProvider();
            Tracer.TraceVerboseLeaving();
            return stateProvider;
        }
        public IStateRetriever GetRetriever()
        {
            Tracer.TraceVerboseEntered();

            var stateProvider = InitializeIfNeededAndGetProvider();

            Tracer.TraceVerboseLeaving();

            return stateProvider;
        }

        /// <summary>
        /// When GetProvider hands back a proxy rather than the local instance, this throws
        /// NotSupportedException and the caller must poll through GetRetriever instead.
        /// </summary>
        public IStatePublisher GetPublisher()
        {
            Tracer.TraceVerboseEntered();

            InitializeIfNeeded();

            bool isSubscriptionSupported;
            var provider = GetProvider(out isSubscriptionSupported);
                
            if (!isSubscriptionSupported)
            {
                throw new NotSupportedException("Publish/subscribe is not available in this context, call Factory.GetRetriever() and pull for state changes instead.");
            }

            Tracer.TraceVerboseLeaving();

            return provider;
        }

        /// <summary>
        /// An active listener on the port counts as initialized, whichever process owns it.
        /// Otherwise only a process with a WPF Application may host; any other caller gets
        /// InvalidOperationException and must retry later.
        /// </summary>
        private void InitializeIfNeeded()
        {
            if (IsChannelOpen())
            {
                Tracer.TraceVerbose("StateProvider is already initialized, TCP channel open.");
                return;
            }

            if (Application.Current == null)
            {
                throw new InvalidOperationException("StateProvider has not been started yet, try again in a few moments.");
            }

            RegisterServerChannel();
        }

        private static bool IsChannelOpen()
        {
            // Scans every active TCP listener on the machine, on any local address, for the fixed
            // port.
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(conn => conn.Port == PortNumber);
        }

        private static void RegisterServerChannel()
        {
            Tracer.TraceVerboseEntered();
            
            var typeFilterLevel = TypeFilterLevel.Low;

            var sinkProvider = new BinaryServerFormatterSinkProvider {TypeFilterLevel = typeFilterLevel};

            var properties = new Dictionary<string, object>
            {
                {"name", ChannelName}, 
                {"port", PortNumber}, 
                {"bindTo", Localhost},
                {"typeFilterLevel", typeFilterLevel}
            };
            
            ChannelServices.RegisterChannel(new TcpChannel(properties, null, sinkProvider), false);
            Tracer.TraceVerbose("Channel registered: {0} {1}", ChannelName, PortNumber);

            RemotingConfiguration.ApplicationName = AppName;
            RemotingServices.Marshal(StateProvider.Instance, Url);
            Tracer.TraceVerbose("Remoting Services registered: {0} {1}", AppName, Url);

            Tracer.TraceVerboseLeaving();
        }

        private IStateProvider GetRemoteInstance()
        {
            Tracer.TraceVerboseEntered();

            var stateProvider = (StateProvider)Activator.GetObject(typeof (StateProvider),
                                                          string.Format("tcp://localhost:{0}/{1}", PortNumber, Url));

            Tracer.TraceVerboseLeaving();

            return stateProvider;
        }

        /// <summary>
        /// Shared by the role getters; the subscription flag from GetProvider is discarded.
        /// </summary>
        private IStateProvider InitializeIfNeededAndGetProvider()
        {
            InitializeIfNeeded();
            bool isSubscriptionSupported;
            return GetProvider(out isSubscriptionSupported);
        }
    }
}
