/*
 * Empty class marked compiler-generated and non-user code; it has no members.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SeldeVan.Baf.Utility.ServiceContracts.Helpers
{
    [DebuggerNonUserCode, CompilerGeneratedAttribute]
    class NamespaceDoc
    {
    }
}
