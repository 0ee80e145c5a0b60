/*
 * An empty internal class without members. Its attributes only change debugger stepping and
 * suppress one code analysis rule.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts
{
    [DebuggerNonUserCode]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Normal in frameworks")]
    internal class NamespaceDoc
    {
    }
}
