/*
 * Generic WCF behavior that installs a new inspector of type T wherever it is applied. It works as
 * an endpoint behavior on the client and dispatch sides, and as a service behavior across every
 * endpoint of a host. T must derive from ServiceContextMessageInspector and have a parameterless
 * constructor, so the behavior can create one per runtime.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace SeldeVan.Waf.Common
{
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ServiceContextBehavior<T> : IEndpointBehavior,
        IServiceBehavior where T : ServiceContextMessageInspector, new()
    {
        /// <summary>
        /// No binding parameters, validation or service-level binding work are needed, so these
        /// members are left empty.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint,
            BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(
            ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // A client runtime gets its own inspector instance, created through the new()
            // constraint on T.
            ServiceContextMessageInspector inspector = new T();
            clientRuntime.MessageInspectors.Add(inspector);
        }

        public void ApplyDispatchBehavior(
            ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            ServiceContextMessageInspector inspector = new T();
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(inspector);
        }

        public void Validate(ServiceEndpoint endpoint) { }

        public void AddBindingParameters(ServiceDescription serviceDescription,
            ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints,
            BindingParameterCollection bindingParameters) { }

        /// <summary>
        /// Runs when the host opens, after channel dispatchers exist, so every endpoint already
        /// built on the host receives an inspector.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription,
            ServiceHostBase serviceHostBase)
        {
            for (int i = 0; i < serviceHostBase.ChannelDispatchers.Count; i++)
            {
                // ChannelDispatchers holds ChannelDispatcherBase items, and only real
                // ChannelDispatcher instances expose Endpoints, so anything else is skipped.
                ChannelDispatcher cd = serviceHostBase.ChannelDispatchers[i] as ChannelDispatcher;
                if (cd != null)
                {
                    foreach (EndpointDispatcher endpointDispatcher in cd.Endpoints)
                    {
                        ServiceContextMessageInspector inspector = new T();
                        endpointDispatcher.DispatchRuntime.MessageInspectors.Add(inspector);
                    }
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription,
            ServiceHostBase serviceHostBase)
        {
        }
    }
}
