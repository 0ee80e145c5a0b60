using SeldeVan.TechTool.ServiceWrapper;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Common
{
    /// <summary>
    /// Service factory interface
    /// </summary>
    public interface IServiceFactory
    {
        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bindingType"></param>
        /// <returns></returns>
        IService<T> GetService<T>(BindingType bindingType);

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bindingType"></param>
        /// <param name="callbackInstance"></param>
        /// <returns></returns>
        IService<T> GetService<T>(BindingType bindingType, System.ServiceModel.InstanceContext callbackInstance);

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="binding"></param>
        /// <returns></returns>
        IService<T> GetService<T>(System.ServiceModel.Channels.Binding binding);

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="binding"></param>
        /// <param name="callbackInstance"></param>
        /// <returns></returns>
        IService<T> GetService<T>(System.ServiceModel.Channels.Binding binding, System.ServiceModel.InstanceContext callbackInstance);

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IService<T> GetService<T>();

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="callbackInstance"></param>
        /// <returns></returns>
        IService<T> GetService<T>(System.ServiceModel.InstanceContext callbackInstance);

        /// <summary>
        /// Gets the service wrapper.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IServiceWrapper<T> GetServiceWrapper<T>();
    }
}
