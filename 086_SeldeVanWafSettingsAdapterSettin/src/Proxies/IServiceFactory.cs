using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.Settings.AdapterSettings.Proxies
{
    /// <summary>
    /// Creates the service proxies of the domain managers (WcfServiceFactory).
    /// </summary>
    public interface IServiceFactory
    {
        IService<T> GetService<T>() where T : class;

        IService<T> GetService<T>(InstanceContext callbackInstance) where T : class;

        IService<T> GetService<T>(Binding binding) where T : class;

        IService<T> GetService<T>(Binding binding, InstanceContext callbackInstance) where T : class;

        IService<T> GetService<T>(ServiceBindingType bindingType) where T : class;

        IService<T> GetService<T>(ServiceBindingType bindingType, string configuration) where T : class;

        IService<T> GetService<T>(ServiceBindingType bindingType, InstanceContext callbackInstance) where T : class;

        IService<T> GetService<T>(ServiceBindingType bindingType, string configuration, InstanceContext callbackInstance) where T : class;
    }
}
