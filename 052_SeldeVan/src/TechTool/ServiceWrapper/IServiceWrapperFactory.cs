/*
 * Hands out service wrappers for TService, either alone or paired with a callback contract
 * TCallback.
 */
namespace SeldeVan.TechTool.ServiceWrapper
{
    public interface IServiceWrapperFactory
    {
        IServiceWrapper<TService> GetServiceWrapper<TService>();
        IServiceWrapperWithCallback<TService, TCallback> GetServiceWrapper<TService, TCallback>();
    }
}
