/*
 * Adds the service operation to call and the binding used to reach it.
 */
namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
    public interface IServiceInitializerModule : IInitializerModule
    {
        string OperationToCall { get; }
        BindingType BindingType { get; }
        string BindingConfiguration { get; }
    }
}
