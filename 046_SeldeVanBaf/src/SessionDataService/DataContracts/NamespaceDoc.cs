/*
 * Internal placeholder class with no members, marked DebuggerNonUserCode.
 */
using System.Diagnostics;

namespace SeldeVan.Baf.SessionDataService.DataContracts
{

	[DebuggerNonUserCode]
	internal class NamespaceDoc
	{
	}
}
