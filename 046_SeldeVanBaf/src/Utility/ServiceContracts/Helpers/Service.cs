/*
 * Wraps one channel factory for contract T and a lazily created proxy, using an address resolved
 * through ClientEndpointHelper when the object is constructed. Endpoint behaviours and channel
 * extensions must be added before the first Proxy read, because the proxy is created once and then
 * reused. A fault on that channel is passed on through ChannelFaulted and the obsolete Faulted
 * event. Close shuts the proxy and the factory and ignores any errors.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace SeldeVan.Baf.Utility.ServiceContracts.Helpers
{
    public class Service<T> : IService<T>
    {
        private ChannelFactory<T> factory;
        private EndpointAddress address;
        private T proxy;

        [Obsolete("ChannelFaulted should be used instead")]
        public event Action Faulted;

        public event EventHandler ChannelFaulted;

        public bool SetMaxItemsInObjectGraph { get; set; }

        private List<IExtension<IContextChannel>> extensions = new List<IExtension<IContextChannel>>();

        public Service(Binding binding)
        {
            factory = new ChannelFactory<T>(binding);
            // Resolving the address here means an unregistered contract or an unsupported binding
            // makes the constructor itself throw.
            address = ClientEndpointHelper.GetEndpointAddress(factory);
        }

        public Service(Binding binding, InstanceContext callbackInstance)
        {
	        // A null callback instance gives a plain factory; otherwise a duplex factory is built
	        // around the callback instance.
	        if (callbackInstance == null)
		        factory = new ChannelFactory<T>(binding);
	        else
                factory = new DuplexChannelFactory<T>(callbackInstance, binding);
            address = ClientEndpointHelper.GetEndpointAddress(factory);
        }

		public Service(Binding binding, InstanceContext callbackInstance, bool ignoreInstanceContext)
		{
			// Setting ignoreInstanceContext to true forces a plain factory even when a callback
			// instance is supplied.
			if (callbackInstance == null | ignoreInstanceContext == true)
				factory = new ChannelFactory<T>(binding);
			else
				factory = new DuplexChannelFactory<T>(callbackInstance, binding);
			address = ClientEndpointHelper.GetEndpointAddress(factory);

		}


		public void AddEndpointBehavior(IEndpointBehavior endpointBehavior)
		{
			factory.Endpoint.Behaviors.Add(endpointBehavior);
		}
		public void AddExtension(IExtension<IContextChannel> extension)
		{
			extensions.Add(extension);
		}

        public T Proxy
        {
            get
            {
                // The proxy is created only on first access, and nothing resets the field, so
                // after a fault the same channel keeps being returned.
                if (proxy == null)
                {
                    // Must run before CreateChannel so the raised limit is part of the operation
                    // behaviours when the channel is built.
                    if (SetMaxItemsInObjectGraph)
                        MaxItemsInObjectGraph();

                    proxy = factory.CreateChannel(address);
                    // Add extensions
                    IClientChannel channel = (IClientChannel)proxy;
                    foreach (IExtension<IContextChannel> extension in extensions)
                    {
                        channel.Extensions.Add(extension);
                    }
                    // Subscribed once per proxy; the handler passes the fault on to both public
                    // events.
                    channel.Faulted += Channel_Faulted;
                }
                return proxy;
            }
        }

        private void MaxItemsInObjectGraph()
        {
            foreach (OperationDescription operation in factory.Endpoint.Contract.Operations)
            {
                // Operations without a DataContractSerializerOperationBehavior, such as those
                // using XmlSerializer, are left unchanged.
                var op = operation.Behaviors[typeof(DataContractSerializerOperationBehavior)] as DataContractSerializerOperationBehavior;
                if (op != null)
                {
                    op.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }

        private void Channel_Faulted(object sender, EventArgs e)
        {
            // Copying the delegate first stops a concurrent unsubscribe from clearing it between
            // the null check and the call.
            var channelFaulted = ChannelFaulted;
            if (channelFaulted != null)
            {
                channelFaulted(this, EventArgs.Empty);
            }

            if (Faulted != null)
            {
                Faulted();
            }
        }

        public ChannelFactory<T> Factory
        {
            get { return factory; }
        }

        /// <summary>
        /// Calling Close before Proxy was ever read calls Close on a null reference; the catch
        /// swallows that error, so the factory is still closed.
        /// </summary>
        public void Close()
        {
            try
            {
                //This is to avoid errors in the case the channel is broken or with a fault
                //Even if the channel is broken we need to close it correctly
                ((IClientChannel)this.proxy).Close();
                ((IClientChannel)this.proxy).Dispose();
            }
            catch
            {
                if (this.proxy != null)
                    ((IClientChannel)this.proxy).Abort();
            }
            try
            {
                //If the Factory is broken or with fault it will return exception while closing
                this.factory.Close();
                ((IDisposable)this.factory).Dispose();
            }
            catch
            {
                this.factory.Abort();
            }
        }

    }

}
