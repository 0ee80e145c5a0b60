using System.Diagnostics;
using System.Reflection;

namespace SeldeVan.Waf.Common
{
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public sealed class WebHttpServiceContextBehavior
        : ServiceContextBehavior<WebHttpServiceContextMessageInspector>
    { }
}
