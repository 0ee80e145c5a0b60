/*
 * Wraps ServiceController for one named service. Status calls Refresh before each read, so every
 * poll sees the current state rather than a cached one. ShutDown only closes the handle, ignoring
 * errors, and does not stop the service.
 */
using System.ServiceProcess;

namespace SeldeVan.Installer.SybeNiaSynchronization
{
	public class WindowsServiceController : IServiceController
	{
		private readonly ServiceController serviceController;

		public WindowsServiceController(string serviceName)
		{
			this.serviceController = new ServiceController(serviceName);
		}

		public ServiceControllerStatus Status
		{
			get
			{
				serviceController.Refresh();
				return serviceController.Status;
			}
		}

		public void ShutDown()
		{
			try
			{
				serviceController.Close();
			}
			catch
			{
			}
		}
	}
}
