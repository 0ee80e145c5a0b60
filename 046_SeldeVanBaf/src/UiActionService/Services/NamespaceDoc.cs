/*
 * Internal placeholder class with no members, marked DebuggerNonUserCode.
 */
using System.Diagnostics;

namespace SeldeVan.Baf.UiActionService.Services
{

	[DebuggerNonUserCode]
	internal class NamespaceDoc
	{
	}
}
