using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper
{
    /// <summary>
    /// Creates the transformation strategy registered for a service method key.
    /// </summary>
    public interface ITransformationStrategyFactory
        : IFactory<ITransformationStrategy>
    {
    }
}
