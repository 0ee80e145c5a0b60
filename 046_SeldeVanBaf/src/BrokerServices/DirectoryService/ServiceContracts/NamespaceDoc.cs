/*
 * An empty internal class with no members. DebuggerNonUserCode makes the debugger step over it,
 * and the suppression affects only code analysis.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts
{
    [DebuggerNonUserCode]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Normal in frameworks")]
    internal class NamespaceDoc
    {
    }
}
