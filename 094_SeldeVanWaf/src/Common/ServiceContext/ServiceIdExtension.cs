using System.Diagnostics;
using System.ServiceModel;
using System.Reflection;

namespace SeldeVan.Waf.Common
{
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal abstract class ServiceIdExtension
        : IExtension<InstanceContext>
    {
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
        { }
        
        [Obfuscation(Exclude = true)]
        public void Detach(InstanceContext owner)
        { }
    }
}
