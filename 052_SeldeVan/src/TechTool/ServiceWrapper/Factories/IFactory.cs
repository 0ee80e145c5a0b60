/*
 * Base contract for disposable factories that create a T from a key.
 */
using System;

namespace SeldeVan.TechTool.ServiceWrapper.Factories
{
    public interface IFactory<T>
        : IDisposable
    {
        T Create(object key);
    }
}
