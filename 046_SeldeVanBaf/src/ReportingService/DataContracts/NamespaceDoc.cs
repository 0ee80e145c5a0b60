/*
 * Empty internal class marked DebuggerNonUserCode, with no members at all.
 */
using System.Diagnostics;

namespace SeldeVan.Baf.ReportingService.DataContracts
{

	[DebuggerNonUserCode]
	internal class NamespaceDoc
	{
	}
}
