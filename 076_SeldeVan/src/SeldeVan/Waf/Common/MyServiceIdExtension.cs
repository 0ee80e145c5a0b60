using System.Diagnostics;
using System.Reflection;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// IExtension wrapper for ServiceId (service side)
    /// </summary>
	[DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    class MyServiceIdExtension : ServiceIdExtension
    {
        public MyServiceIdExtension(string serviceId)
            : base(serviceId)
        {
        }
    }
}
