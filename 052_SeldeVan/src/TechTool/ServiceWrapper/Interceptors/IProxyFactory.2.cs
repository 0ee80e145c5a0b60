namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
    public interface IProxyFactory
    {
        IProxy<TInterceptable> CreateProxy<TInterceptable>();
    }
}
