namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
    /// <summary>
    /// An initializer that creates an instance of a class; the class's constructor does the work.
    /// </summary>
    public interface IClassInitializerModule : IInitializerModule
    {
    }
}
