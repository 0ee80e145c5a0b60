/*
 * Carries one installed program's registry display name and display version.
 */
namespace SeldeVan.TechTool.AdapterHandler.RegistryData
{
    public sealed class RegistryAdapterDriver
    {
        public string DisplayName { get; set; }
        public string DisplayVersion { get; set; }
    }
}
