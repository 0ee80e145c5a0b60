/*
 * An adapter whose configuration source is always the client. Update passes a change on to this
 * adapter's own attached observers through Notify, so it can be chained behind another subject.
 */
namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Rp1210Adapters
{
    using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

    internal class Rp1210Adapter : Adapter, IRp1210Adapter
    {
        public Rp1210Adapter(string vendorName, string description, string portNumber, int deviceId, Configurations.ISupportInformation supportInformation, string adapterName)
            : base(vendorName, description, portNumber, deviceId, supportInformation, Enumerations.ConfigurationSource.Client, adapterName)
        {
        }

        public void Update()
        {
            this.Notify();
        }
    }
}
