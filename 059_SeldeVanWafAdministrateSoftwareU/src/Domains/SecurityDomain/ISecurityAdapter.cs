/*
 * Reports online and connected state and raises bool-carrying events when connection or login
 * changes.
 */
using System;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain
{
	[Trace]
	public interface ISecurityAdapter : IAdapter
	{
		bool IsOnline();

		bool IsConnected();

		event Action<bool> OnConnectionChanged;
		event Action<bool> OnLoginChanged;
	}
}
