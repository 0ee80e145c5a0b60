using System;

namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
    public interface IProxy<TInterceptable>
        : IDisposable
    {
        event MethodExecutionEventHandler MethodExecuted;
        TInterceptable Object { get; }
    }
}
