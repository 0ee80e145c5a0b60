/*
 * Empty internal class marked DebuggerNonUserCode, with no members at all.
 */
using System.Diagnostics;

namespace SeldeVan.Baf.TransferReportService.ServiceContracts
{

	[DebuggerNonUserCode]
	internal class NamespaceDoc
	{
	}
}
