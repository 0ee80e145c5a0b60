/*
 * Factory for transformation strategies; all creation behaviour comes from FactoryBase.
 */
namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies
{
    using SeldeVan.TechTool.ServiceWrapper.Factories;

    public class TransformationStrategyFactory : FactoryBase<ITransformationStrategy>, ITransformationStrategyFactory
    {
    }
}
