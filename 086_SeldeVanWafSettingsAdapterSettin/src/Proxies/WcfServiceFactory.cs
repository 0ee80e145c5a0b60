using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
namespace SeldeVan.Waf.Settings.AdapterSettings.Proxies 
{
    /// <summary>
    /// Generic WCF Service Helper.
    /// </summary>
    internal class WcfServiceFactory : IServiceFactory
    {
        /// <summary>
        /// Gets the service channel factory.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IService<T> GetService<T>() where T : class
        {
            return this.GetService<T>(this.CreateBinding(ServiceBindingType.BasicHttp));
        }

        /// <summary>
        /// Gets the service channel factory.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IService<T> GetService<T>(InstanceContext callbackInstance) where T : class
        {
            return this.GetService<T>(this.CreateBinding(ServiceBindingType.WsDualHttp), callbackInstance);
        }

        /// <summary>
        /// Gets the service using the specified binding.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="binding"></param>
        /// <returns></returns>
        public IService<T> GetService<T>(Binding binding) where T : class
        {
            try
            {
                return new Service<T>(binding);
            }
            catch(Exception exception)
            {
                Tracer.TraceException(exception);
                return null;
            }
        }

        /// <summary>
        /// Gets the service using the specified binding.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="binding"></param>
        /// <returns></returns>
        public IService<T> GetService<T>(Binding binding, InstanceContext callbackInstance) where T : class
        {
            try
            {
                return new Service<T>(binding, callbackInstance);
            }
            catch(Exception exception)
            {
                Tracer.TraceException(exception);
                return null;
            }
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bindingType"></param>
        /// <returns></returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType) where T : class
        {
            return this.GetService<T>(bindingType, (string)null);
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bindingType"></param>
        /// <returns></returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, string configuration) where T : class
        {
            return this.GetService<T>(this.CreateBinding(bindingType, configuration));
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bindingType"></param>
        /// <returns></returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, InstanceContext callbackInstance) where T : class
        {
            return this.GetService<T>(bindingType, (string)null, callbackInstance);
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bindingType"></param>
        /// <returns></returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, string configuration, InstanceContext callbackInstance) where T : class
        {
            return this.GetService<T>(this.CreateBinding(bindingType, configuration), callbackInstance);
        }

        /// <summary>
        /// Creates the binding.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private Binding CreateBinding(ServiceBindingType type)
        {
            return this.CreateBinding(type, null);
        }

        /// <summary>
        /// Creates the specified binding.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="configuration"></param>
        /// <returns></returns>
        private Binding CreateBinding(ServiceBindingType type, string configuration)
        {
            switch(type)
            {
                case ServiceBindingType.BasicHttp:
                    return !string.IsNullOrEmpty(configuration) ? new BasicHttpBinding(configuration) : new BasicHttpBinding();
                case ServiceBindingType.NetNamedPipe:
                    if (string.Equals(Properties.Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
                    {
                        return new NetTcpBinding(SecurityMode.None);
                    }
                    return !string.IsNullOrEmpty(configuration) ? new NetNamedPipeBinding(configuration) : new NetNamedPipeBinding();
                case ServiceBindingType.WsDualHttp:
                    return !string.IsNullOrEmpty(configuration) ? new WSDualHttpBinding(configuration) : new WSDualHttpBinding();
                default:
                    throw new ArgumentException(string.Format("Unknown binding type {0}", type));
            }
        }
    }
}
