/*
 * Creates adapters of type T through FactoryBase; the parameterless Create passes null to the
 * inherited Create that takes an argument, so callers need not supply one.
 */
using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper.Adapters
{
    /// <summary>
    /// Adapters factory
    /// </summary>
    /// <typeparam name="T">Adapter interface used within the Service Wrapper</typeparam>
    public class AdapterFactory<T> : FactoryBase<T>, IAdapterFactory<T>
        where T : IAdapter
    {
        /// <summary>
        /// Creates an object of type <typeparamref name="T"/>
        /// </summary>
        /// <returns>Object instance of type <typeparamref name="T"/></returns>
        public T Create()
        {
            return this.Create(null);
        }
    }
}
