/*
 * Status query and release of one Windows service, used by ServiceChecker.
 */
using System.ServiceProcess;

namespace SeldeVan.Installer.SybeNiaSynchronization
{
	public interface IServiceController
	{
		ServiceControllerStatus Status { get; }

		void ShutDown();
	}
}
