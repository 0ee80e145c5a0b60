using System;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Proxies
{
	public interface IExecutor : IDisposable
	{
		/// <summary>
		/// Executes an action against a service.
		/// </summary>
		/// <param name="action">The action to perform against the service.</param>
		/// <param name="keepChannelOpen">Indicates if the channel should be kept open for the service.</param>
		void Execute(Delegate action, bool keepChannelOpen);
	}
}
