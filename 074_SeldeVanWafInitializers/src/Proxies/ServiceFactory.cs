namespace SeldeVan.Waf.Initializers.Proxies
{
    using System;
    using Baf.Utility.ServiceContracts.Helpers;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// Service factory used to create service proxies
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {
        #region IServiceFactory

        /// <summary>
        /// Create a new service proxy of generic type
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <returns>New service</returns>
        public IService<T> GetService<T>()
        {
            return GetService<T>(CreateBinding(ServiceBindingType.BasicHttp));
        }

        /// <summary>
        /// Create a new service proxy of generic type
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <param name="callbackInstance">Context for service callback implementation</param>
        /// <returns>New service</returns>
        public IService<T> GetService<T>(InstanceContext callbackInstance)
        {
            return GetService<T>(CreateBinding(ServiceBindingType.WSDualHttp), callbackInstance);
        }

        /// <summary>
        /// Create a new service proxy of generic type
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <param name="binding">Binding used to communicate with service</param>
        /// <returns>New service</returns>
        public IService<T> GetService<T>(Binding binding)
        {
            return new Service<T>(binding);
        }

        /// <summary>
        /// Create a new service proxy of generic type
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <param name="binding">Binding used to communicate with service</param>
        /// <param name="callbackInstance">Context for service callback implementation</param>
        /// <returns>New service</returns>
        public IService<T> GetService<T>(Binding binding, InstanceContext callbackInstance)
        {
            return new Service<T>(binding, callbackInstance);
        }

        /// <summary>
        /// Create a new service proxy of generic type
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <param name="bindingType">BindingType used to communicate with service</param>
        /// <returns>New service</returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType)
        {
            return GetService<T>(bindingType, (string)null);
        }

        /// <summary>
        /// Create a new service proxy of generic type
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <param name="bindingType">BindingType used to communicate with service</param>
        /// <param name="configuration">Binding configuration used to communicate with service</param>
        /// <returns>New service</returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, string configuration)
        {
            return GetService<T>(CreateBinding(bindingType, configuration));
        }

        /// <summary>
        /// Create a new service proxy of generic type
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <param name="bindingType">BindingType used to communicate with service</param>
        /// <param name="callbackInstance">Context for service callback implementation</param>
        /// <returns>New service</returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, InstanceContext callbackInstance)
        {
            return GetService<T>(bindingType, null, callbackInstance);
        }

        /// <summary>
        /// Create a new service proxy of generic type
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <param name="bindingType">BindingType used to communicate with service</param>
        /// <param name="configuration">Binding configuration used to communicate with service</param>
        /// <param name="callbackInstance">Context for service callback implementation</param>
        /// <returns>New service</returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, string configuration, InstanceContext callbackInstance)
        {
            return GetService<T>(CreateBinding(bindingType, configuration), callbackInstance);
        }
        
        /// <summary>
        /// Binding creation methods
        /// </summary>
        /// <param name="type">Binding type</param>
        /// <returns>New <see cref="Binding"/></returns>
        private Binding CreateBinding(ServiceBindingType type)
        {
            return CreateBinding(type, null);
        }

        /// <summary>
        /// Binding creation methods
        /// </summary>
        /// <param name="type">Binding type</param>
        /// <param name="configuration">Binding configuration. If it is null or empty, default configuration will be used.</param>
        /// <returns>New <see cref="Binding"/></returns>
        private Binding CreateBinding(ServiceBindingType type, string configuration)
        {
            switch (type)
            {
                case ServiceBindingType.BasicHttp :
                    if (!string.IsNullOrEmpty(configuration))
                    {
                        return new BasicHttpBinding(configuration);                        
                    }
                    return new BasicHttpBinding();
                case ServiceBindingType.NetNamedPipe:
                    if (string.Equals(Properties.Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
                    {
                        return new NetTcpBinding(SecurityMode.None);
                    }
                    if (!string.IsNullOrEmpty(configuration))
                    {
                        return new NetNamedPipeBinding(configuration);                        
                    }
                    return new NetNamedPipeBinding();
                case ServiceBindingType.WSDualHttp:
                    if (!string.IsNullOrEmpty(configuration))
                    {
                        return new WSDualHttpBinding(configuration);
                    }
                    return new WSDualHttpBinding();
                default:
                    throw new ArgumentException(string.Format("Unknown binding type {0}", type));
            }
        }

        #endregion
    }   
}
