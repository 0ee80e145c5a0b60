/*
 * Gateway that runs a call on a TService proxy, with or without a result, given a callback object,
 * binding and configuration names, send timeout and target URL; it also exposes a Faulted event.
 */
using System;

namespace SeldeVan.TechTool.ServiceWrapper.Communication
{
    public interface IGateway<TService>
        : IDisposable
    {
        void Execute(Action<TService> action, object callback, string bindingName, string bindingConfigurationName, TimeSpan sendTimeout, string url);
        TResult Execute<TResult>(Func<TService, TResult> func, object callback, string bindingName, string bindingConfigurationName, TimeSpan sendTimeout, string url);
        event EventHandler Faulted;
    }
}
