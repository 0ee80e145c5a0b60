/*
 * Builds WCF channel factories for contract T, choosing a duplex factory when a callback object is
 * given. The behaviours it attaches depend on the binding kind. WebHttpBinding factories get the
 * web-HTTP context and inspector behaviours plus an endpoint address from application settings.
 * Any other binding, including none, gets the SOAP context behaviour. Disposal only sets a flag
 * that makes Create throw.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using SeldeVan.TechTool.ServiceWrapper.Communication.MessageInspectors;
using SeldeVan.TechTool.ServiceWrapper.Properties;
using SeldeVan.Waf.Common;

namespace SeldeVan.TechTool.ServiceWrapper.Communication
{
    public class ChannelFactoryFactory<T> : IChannelFactoryFactory<T>, IDisposable
    {
        private bool isDisposed;

        /// <summary>
        /// The key is passed on as the callback object and the binding is null, so
        /// CreateChannelFactory uses the constructors that take no binding, and the SOAP behaviour
        /// is attached.
        /// </summary>
        public IChannelFactory<T> Create(object key)
        {
            return this.Create(key, null);
        }

        public IChannelFactory<T> Create(object key, Binding binding)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            ChannelFactory<T> channelFactory = CreateChannelFactory(key, binding);

            if (binding is WebHttpBinding)
            {
                channelFactory.Endpoint.Behaviors.Add(new WebHttpServiceContextBehavior());
                channelFactory.Endpoint.Behaviors.Add(new InspectorWebHttpBehavior());

                // Overwrites the endpoint address of every WebHttpBinding factory with the
                // web-HTTP address held in application settings.
                channelFactory.Endpoint.Address = new EndpointAddress(Settings.Default.WebHttpEndpointAddress);

            }
            else
            {
                channelFactory.Endpoint.Behaviors.Add(new SoapServiceContextBehavior());
            }

            return channelFactory;
        }

        private static ChannelFactory<T> CreateChannelFactory(object callbackObject, Binding binding)
        {
            if (binding != null)
            {
                // Example: a non-null callback with a NetTcpBinding gives a DuplexChannelFactory
                // bound to that object; a null callback gives a plain ChannelFactory.
                return callbackObject != null ? new DuplexChannelFactory<T>(callbackObject, binding) : new ChannelFactory<T>(binding);
            }

            return callbackObject != null ? new DuplexChannelFactory<T>(callbackObject) : new ChannelFactory<T>();
        }

        #region IDisposable

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ChannelFactoryFactory()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (!isDisposing)
            {
                return;
            }

            // Only explicit disposal sets the flag, because the finalizer path returns early;
            // later Create calls then throw ObjectDisposedException.
            this.isDisposed = true;
        }

        #endregion
    }
}
