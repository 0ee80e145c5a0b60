/*
 * Disposable factory for adapters of type T, which can be created with or without a key.
 */
using System;
using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper.Adapters
{
    public interface IAdapterFactory<T>
        : IFactory<T>, IDisposable
        where T : IAdapter
    {
        T Create();
    }
}
