/*
 * Holds a service id on a WCF InstanceContext as an IExtension<InstanceContext>; the id is fixed
 * at construction and can only be read afterwards. Attach and Detach do nothing, so adding or
 * removing the extension only changes the collection. Service-side subclasses build on it.
 */
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// IExtension wrapper for ServiceId (service side)
    /// </summary>
	[DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    abstract class ServiceIdExtension : IExtension<InstanceContext>
    {
        // service id, set on request
        private string serviceId;

        [Obfuscation(Exclude = false)]
        internal string ServiceId
        {
            get { return serviceId; }
        }

        public ServiceIdExtension(string serviceId)
        {
            this.serviceId = serviceId;
        }


        [Obfuscation(Exclude = true)]
        public void Attach(InstanceContext owner)
        {
        }

        [Obfuscation(Exclude = true)]
        public void Detach(InstanceContext owner)
        {
        }

    }
}
