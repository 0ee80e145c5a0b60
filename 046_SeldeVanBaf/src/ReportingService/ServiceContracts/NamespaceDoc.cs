/*
 * An empty internal class with no members, marked as non-user code for the debugger.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using SeldeVan.Baf.ReportingService.DataContracts;

namespace SeldeVan.Baf.ReportingService.ServiceContracts
{
    [DebuggerNonUserCode]
    internal class NamespaceDoc
    {
    }
}
