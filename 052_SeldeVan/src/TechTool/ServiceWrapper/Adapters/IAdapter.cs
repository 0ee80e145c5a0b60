using System;

namespace SeldeVan.TechTool.ServiceWrapper.Adapters
{
    /// <summary>
    /// An adapter used within the Service Wrapper (created by <see cref="AdapterFactory{T}"/>).
    /// </summary>
    public interface IAdapter
        : IDisposable
    {
    }
}
