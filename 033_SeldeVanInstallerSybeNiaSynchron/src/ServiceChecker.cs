/*
 * Polls an IServiceController once per second until the service reports Running or the timeout
 * passes, and later releases the controller. When the status cannot be read, the error is logged
 * and the method returns false instead of throwing.
 */
using System;
using System.ServiceProcess;
using System.Threading;

namespace SeldeVan.Installer.SybeNiaSynchronization
{
	public class ServiceChecker
	{
		private readonly IServiceController serviceController;

		public ServiceChecker(IServiceController serviceController)
		{
			this.serviceController = serviceController;
		}

		public bool WaitForServiceStart(int timeoutInSeconds)
		{
			// Runs timeoutInSeconds + 1 checks with a 1-second pause after each one; e.g. 60
			// allows up to 61 checks, about 61 seconds. A negative value loops until the service
			// runs or a status read fails.
			for (int i = 0;
				(timeoutInSeconds < 0 || (timeoutInSeconds >= 0 && i <= timeoutInSeconds));
				i++)
			{
				try
				{
					if (serviceController.Status == ServiceControllerStatus.Running)
					{
						return true;
					}
				}
				catch (Exception exception)
				{
					Console.Error.WriteLine(exception.Message);
					return false;
				}

				// Sleep between checks.
				Thread.Sleep(1000);
			}

			Console.Error.WriteLine("[SybeNiaSynchronization] Timed out waiting for service to start.");
			return false;
		}

		public void ShutDown()
		{
			try
			{
				// The controller is released only while the service reports Running.
				if (serviceController.Status == ServiceControllerStatus.Running)
				{
					serviceController.ShutDown();
				}
			}
			catch (Exception exception)
			{
				// like WaitForServiceStart: a service that cannot be queried must not hide the run's own result
				Console.Error.WriteLine(exception.Message);
			}
		}
	}
}
