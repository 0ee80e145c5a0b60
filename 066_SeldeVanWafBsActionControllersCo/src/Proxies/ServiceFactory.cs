namespace SeldeVan.Waf.BsActionControllers.Common.Proxies
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// The service factory.
    /// </summary>
    internal class ServiceFactory : IServiceFactory
    {
        #region IServiceFactory Members

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">
        /// Any interface deriving from WCF ServiceContractAttribute.
        /// </typeparam>
        /// <returns>
        /// A IService instance of parameter type.
        /// </returns>
        public IService<T> GetService<T>() where T : class
        {
            return GetService<T>(ServiceBindingType.BasicHttp, Properties.Settings.Default.BasicHttpBindingConfiguration);
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">
        /// Any interface deriving from WCF ServiceContractAttribute.
        /// </typeparam>
        /// <param name="callbackInstance">
        /// The callback instance.
        /// </param>
        /// <returns>
        /// A IService instance of parameter type.
        /// </returns>
        public IService<T> GetService<T>(InstanceContext callbackInstance) where T : class
        {
            return GetService<T>(CreateBinding(ServiceBindingType.WsDualHttp), callbackInstance);
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">
        /// Any interface deriving from WCF ServiceContractAttribute.
        /// </typeparam>
        /// <param name="binding">
        /// The binding.
        /// </param>
        /// <returns>
        /// A IService instance of parameter type.
        /// </returns>
        public IService<T> GetService<T>(Binding binding) where T : class
        {
            try
            {
                return new Service<T>(binding);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">
        /// Any interface deriving from WCF ServiceContractAttribute.
        /// </typeparam>
        /// <param name="binding">
        /// The binding.
        /// </param>
        /// <param name="callbackInstance">
        /// The callback instance.
        /// </param>
        /// <returns>
        /// A IService instance of parameter type.
        /// </returns>
        public IService<T> GetService<T>(Binding binding, InstanceContext callbackInstance) where T : class
        {
            try
            {
                return new Service<T>(binding, callbackInstance);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">
        /// Any interface deriving from WCF ServiceContractAttribute.
        /// </typeparam>
        /// <param name="bindingType">
        /// Type of the binding.
        /// </param>
        /// <returns>
        /// A IService instance of parameter type.
        /// </returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType) where T : class
        {
            return this.GetService<T>(bindingType, (string)null);
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">
        /// Any interface deriving from WCF ServiceContractAttribute.
        /// </typeparam>
        /// <param name="bindingType">
        /// Type of the binding.
        /// </param>
        /// <param name="configuration">
        /// The configuration.
        /// </param>
        /// <returns>
        /// A IService instance of parameter type.
        /// </returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, string configuration) where T : class
        {
            return GetService<T>(CreateBinding(bindingType, configuration));
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">
        /// Any interface deriving from WCF ServiceContractAttribute.
        /// </typeparam>
        /// <param name="bindingType">
        /// Type of the binding.
        /// </param>
        /// <param name="callbackInstance">
        /// The callback instance.
        /// </param>
        /// <returns>
        /// A IService instance of parameter type.
        /// </returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, InstanceContext callbackInstance) where T : class
        {
            return this.GetService<T>(bindingType, null, callbackInstance);
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">
        /// Any interface deriving from WCF ServiceContractAttribute.
        /// </typeparam>
        /// <param name="bindingType">
        /// Type of the binding.
        /// </param>
        /// <param name="configuration">
        /// The configuration.
        /// </param>
        /// <param name="callbackInstance">
        /// The callback instance.
        /// </param>
        /// <returns>
        /// A IService instance of parameter type.
        /// </returns>
        public IService<T> GetService<T>(ServiceBindingType bindingType, string configuration, InstanceContext callbackInstance) where T : class
        {
            return GetService<T>(CreateBinding(bindingType, configuration), callbackInstance);
        }

        #endregion

        #region Helper Methods

        private Binding CreateBinding(ServiceBindingType type)
        {
            return CreateBinding(type, null);
        }

        private Binding CreateBinding(ServiceBindingType type, string configuration)
        {
            switch (type)
            {
                case ServiceBindingType.BasicHttp:
                    return string.IsNullOrEmpty(configuration) ? new BasicHttpBinding() : new BasicHttpBinding(configuration);
                case ServiceBindingType.NetNamedPipe:
                    return string.IsNullOrEmpty(configuration) ? new NetNamedPipeBinding() : new NetNamedPipeBinding(configuration);
                case ServiceBindingType.WsDualHttp:
                    return string.IsNullOrEmpty(configuration) ? new WSDualHttpBinding() : new WSDualHttpBinding(configuration);
                default:
                    throw new ArgumentException(string.Format("Unknown binding type {0}", type));
            }
        }

        #endregion
    }
}
