/*
 * Creates a new, independent wrapper on every call, using the default factories; the caller owns
 * the wrapper and should dispose it.
 */
namespace SeldeVan.TechTool.ServiceWrapper
{
    public class ServiceWrapperFactory : IServiceWrapperFactory
    {
        public IServiceWrapper<TService> GetServiceWrapper<TService>()
        {
            return new ServiceWrapper<TService>();
        }

        public IServiceWrapperWithCallback<TService, TCallback> GetServiceWrapper<TService, TCallback>()
        {
            return new ServiceWrapperWithCallback<TService, TCallback>();
        }
    }
}
