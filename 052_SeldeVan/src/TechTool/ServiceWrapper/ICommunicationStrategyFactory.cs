using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper
{
    /// <summary>
    /// Creates the communication strategy registered for a service method key.
    /// </summary>
    /// <typeparam name="T">The service contract.</typeparam>
    public interface ICommunicationStrategyFactory<T>
        : IFactory<ICommunicationStrategy<T>>
    {
    }
}
