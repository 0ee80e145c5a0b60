using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Unity;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains
{
    /// <summary>
    /// Creates the adapters through UnityActivator: the container named <see cref="ContainerName"/> in the unity
    /// configuration file (Settings.UnityConfigurationFile) maps each adapter interface to its class and lifetime;
    /// the result comes wrapped by PolicyInjection, so [Trace]/[IsOnlineAndConnected] handlers run.
    /// </summary>
    public static class AdapterFactory
    {
        public const string ContainerName = "AdministrateSoftware";

        public static T Create<T>() where T : IAdapter
        {
            return UnityActivator.CreateInstance<T>(ContainerName);
        }
    }
}
