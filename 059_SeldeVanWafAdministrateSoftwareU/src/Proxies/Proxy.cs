/*
 * One service channel for contract T (IExecutor): the binding comes from the BindingType, the address from
 * the directory broker (046 Service<T> / ClientEndpointHelper), and a non-null callback object makes it a
 * duplex channel (Settings.NamedPipeServicesBinding may move the named-pipe services to netTcp). Execute runs an action on the channel and closes it afterwards unless the caller keeps it
 * open (duplex subscriptions, downloads); a fault of the channel is passed on through Faulted.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.AdministrateSoftware.Ui.Properties;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Proxies
{
    public class Proxy<T> : IExecutor
    {
        private readonly Service<T> service;

        private bool isDisposed;

        /// <summary>Raised when the channel faults.</summary>
        public event Action Faulted;

        /// <param name="bindingType">Binding to the service.</param>
        /// <param name="callback">The duplex callback object; null for a plain channel.</param>
        /// <param name="sendTimeout">Send timeout of the channel; zero keeps the binding's own.</param>
        public Proxy(BindingType bindingType, object callback, TimeSpan sendTimeout)
        {
            Binding binding = CreateBinding(bindingType);
            if (sendTimeout > TimeSpan.Zero)
            {
                // Mono's netTcp socket takes its send timeout in int milliseconds: an unbounded one (TimeSpan.MaxValue)
                // becomes the longest it takes.
                binding.SendTimeout = binding is NetTcpBinding && sendTimeout.TotalMilliseconds > int.MaxValue ? TimeSpan.FromMilliseconds(int.MaxValue) : sendTimeout;
            }

            this.service = new Service<T>(binding, callback == null ? null : new InstanceContext(callback));
            this.service.ChannelFaulted += (sender, e) =>
            {
                var faulted = this.Faulted;
                if (faulted != null)
                {
                    faulted();
                }
            };
        }

        public void Execute(Action<T> action, bool keepChannelOpen)
        {
            this.Execute((Delegate)action, keepChannelOpen);
        }

        public void Execute(Delegate action, bool keepChannelOpen)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            try
            {
                ((Action<T>)action)(this.service.Proxy);
            }
            finally
            {
                if (!keepChannelOpen)
                {
                    this.service.Close();
                }
            }
        }

        public void Dispose()
        {
            if (this.isDisposed)
            {
                return;
            }

            this.isDisposed = true;
            this.service.Close();
        }

        internal static Binding CreateBinding(BindingType bindingType)
        {
            // Where the setting moves the named-pipe services to netTcp (a run without named pipes), the channel is
            // a netTcp one on the address the directory lists for netTcp, callbacks included.
            if (bindingType != BindingType.BasicHttp
                && string.Equals(Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
            {
                return new NetTcpBinding(SecurityMode.None);
            }

            switch (bindingType)
            {
                case BindingType.BasicHttp:
                    return new BasicHttpBinding();
                case BindingType.NetNamedPipe:
                    return new NetNamedPipeBinding();
                case BindingType.NetNamedPipeSecure:
                    return new NetNamedPipeBinding(Settings.Default.NetNamedPipeBindingConfiguration);
                default:
                    throw new ArgumentOutOfRangeException(nameof(bindingType));
            }
        }
    }
}
