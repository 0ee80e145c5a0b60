using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter.Exceptions
{
    /// <summary>
    /// The VOCOM II configuration software is neither at its default path nor in the registry.
    /// </summary>
    public class Vocom2ConfigurationToolNotFoundException : WafException
    {
        public Vocom2ConfigurationToolNotFoundException()
            : base("The VOCOM II configuration software was not found.")
        {
        }
    }
}
