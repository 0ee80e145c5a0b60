/*
 * Disposable factory that creates IGateway instances for service T, with or without a key.
 */
using System;
using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper.Communication
{
    public interface IGatewayFactory<T>
        : IFactory<IGateway<T>>, IDisposable
    {
        IGateway<T> Create();
    }
}
