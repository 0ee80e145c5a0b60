using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.TechTool.ServiceWrapper;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Common
{
    /// <summary>
    /// Creates the clients of the services the update talks to; the addresses come from the local directory
    /// (<see cref="Service{T}"/>), by contract and binding.
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {
        private static readonly TimeSpan HighTimeout = TimeSpan.FromMinutes(10);

        public IService<T> GetService<T>(BindingType bindingType)
        {
            return new Service<T>(CreateBinding(bindingType));
        }

        public IService<T> GetService<T>(BindingType bindingType, InstanceContext callbackInstance)
        {
            return new Service<T>(CreateBinding(bindingType), callbackInstance);
        }

        public IService<T> GetService<T>(Binding binding)
        {
            return new Service<T>(binding);
        }

        public IService<T> GetService<T>(Binding binding, InstanceContext callbackInstance)
        {
            return new Service<T>(binding, callbackInstance);
        }

        public IService<T> GetService<T>()
        {
            return GetService<T>(BindingType.BasicHttp);
        }

        public IService<T> GetService<T>(InstanceContext callbackInstance)
        {
            return GetService<T>(BindingType.NamedPipe, callbackInstance);
        }

        public IServiceWrapper<T> GetServiceWrapper<T>()
        {
            return new ServiceWrapperFactory().GetServiceWrapper<T>();
        }

        private static Binding CreateBinding(BindingType bindingType)
        {
            // Where the setting moves the named-pipe services to netTcp (a run without named pipes)
            if ((bindingType == BindingType.NamedPipe || bindingType == BindingType.NamedPipeSecureHighTimeout)
                && string.Equals(Properties.Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
            {
                return new NetTcpBinding(SecurityMode.None) { SendTimeout = HighTimeout, ReceiveTimeout = HighTimeout };
            }

            switch (bindingType)
            {
                case BindingType.BasicHttp:
                    return new BasicHttpBinding();
                case BindingType.NamedPipe:
                    return new NetNamedPipeBinding();
                case BindingType.WSDualHttp:
                    return new WSDualHttpBinding();
                case BindingType.NamedPipeSecureHighTimeout:
                    return new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport)
                    {
                        SendTimeout = HighTimeout,
                        ReceiveTimeout = HighTimeout
                    };
                default:
                    throw new ArgumentOutOfRangeException(nameof(bindingType));
            }
        }
    }
}
