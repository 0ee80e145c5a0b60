/*
 * Factory for communication strategies of T, with all behaviour inherited from FactoryBase.
 */
namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies
{
    using SeldeVan.TechTool.ServiceWrapper.Factories;

    internal class CommunicationStrategyFactory<T> : FactoryBase<ICommunicationStrategy<T>>, ICommunicationStrategyFactory<T>
    {
    }
}
