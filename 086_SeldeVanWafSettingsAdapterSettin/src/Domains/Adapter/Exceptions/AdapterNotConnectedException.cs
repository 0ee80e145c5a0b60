using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter.Exceptions
{
    /// <summary>
    /// The adapter an action needs is not connected.
    /// </summary>
    public class AdapterNotConnectedException : WafException
    {
        public AdapterNotConnectedException()
            : base("The adapter is not connected.")
        {
        }
    }
}
