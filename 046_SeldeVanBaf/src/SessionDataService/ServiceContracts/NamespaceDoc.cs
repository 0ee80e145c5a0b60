/*
 * Empty internal class marked DebuggerNonUserCode, with no members at all.
 */
using System.Diagnostics;

namespace SeldeVan.Baf.SessionDataService.ServiceContracts
{

	[DebuggerNonUserCode]
	internal class NamespaceDoc
	{
	}
}
