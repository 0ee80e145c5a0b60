/*
 * Describes a configured initializer: its assembly and type, when it runs, and how it runs.
 */
namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
    public interface IInitializerModule
    {
        string Alias { get; }
        InitializeMode InitializeMode { get; }
        bool ExecuteOnlyOnce { get; }
        string AssemblyFile { get; }
        string TypeName { get; }
        void Execute();
    }
}
