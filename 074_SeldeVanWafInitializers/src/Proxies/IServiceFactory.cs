/*
 * Declares ways to get an IService<T> for a contract T. A caller can use the default, pass an
 * explicit Binding, or pass a ServiceBindingType with an optional configuration string. Each of
 * these forms also has an overload that takes an InstanceContext for callbacks.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.Initializers.Proxies
{
	public interface IServiceFactory
	{
		IService<T> GetService<T>();
		IService<T> GetService<T>(InstanceContext callbackInstance);
		IService<T> GetService<T>(Binding binding);
		IService<T> GetService<T>(Binding binding, InstanceContext callbackInstance);
		IService<T> GetService<T>(ServiceBindingType bindingType);
		IService<T> GetService<T>(ServiceBindingType bindingType, string configuration);
		IService<T> GetService<T>(ServiceBindingType bindingType, InstanceContext callbackInstance);
		IService<T> GetService<T>(ServiceBindingType bindingType, string configuration, InstanceContext callbackInstance);
	}
}
