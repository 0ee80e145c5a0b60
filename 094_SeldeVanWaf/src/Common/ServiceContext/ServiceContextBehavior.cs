/*
 * Adds the inspector type T to WCF message processing. Depending on where the behavior is applied,
 * T goes on the client runtime, on a single endpoint's dispatcher, or on every endpoint of a
 * service host. Each attach point gets its own new T, so inspectors share no state. A derived
 * class chooses T.
 */
#pragma warning disable 1591
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Reflection;

namespace SeldeVan.Waf.Common
{

    /// <summary>
    /// Adds the ServiceContext message headers to messages sent and received on service
    /// operations
    /// </summary>
    /// <typeparam name="T">Service context message inspector type being used</typeparam>
    [System.Diagnostics.DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ServiceContextBehavior<T> : IEndpointBehavior, IServiceBehavior where T : ServiceContextMessageInspector, new()
    {
        #region IEndpointBehavior Members

        /// <summary>
        /// Binding parameters and validation are left empty; the behavior only adds inspectors.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            var inspector = new T();
            clientRuntime.MessageInspectors.Add(inspector);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // One new inspector per endpoint dispatcher, never reused across endpoints.
            var inspector = new T();
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(inspector);
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion IEndpointBehavior Members

        #region IServiceBehavior Members

        public void AddBindingParameters(System.ServiceModel.Description.ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // Walks every channel dispatcher of the host; entries that aren't a ChannelDispatcher
            // are skipped by the as-cast and null check.
            for (var i = 0; i < serviceHostBase.ChannelDispatchers.Count; i++)
            {
                // Get a reference to the channel dispatcher.
                var dispatcher = serviceHostBase.ChannelDispatchers[i] as ChannelDispatcher;
                if (dispatcher != null)
                {
                    // Every endpoint on the dispatcher gets an inspector, so if this behavior is
                    // also applied to an endpoint through IEndpointBehavior, that endpoint ends up
                    // with two.
                    foreach (var endpoint in dispatcher.Endpoints)
                    {
                        var inspector = new T();
                        endpoint.DispatchRuntime.MessageInspectors.Add(inspector);
                    }
                }
            }
        }

        public void Validate(System.ServiceModel.Description.ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        #endregion IServiceBehavior Members
    }
}
#pragma warning restore 1591
