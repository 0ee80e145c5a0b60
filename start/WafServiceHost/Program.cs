using System;
using System.ServiceModel.Description;
using System.Threading;

namespace SeldeVan.TechTool2.WafServiceHost
{
	/// <summary>
	/// Starts the service host: opens every service listed in the config section serviceHostConfigurationSettings.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			// Mono's WCF keeps a pool thread waiting in each endpoint's listener and each open channel, and the pool grows
			// slowly past its minimum: without room, a duplex channel's receive loop waited a minute for a thread.
			ThreadPool.SetMinThreads(100, 100);

			WafServiceHost host = new WafServiceHost();

			foreach (ServiceDescription description in host.GetDescriptions())
			{
				foreach (ServiceEndpoint endpoint in description.Endpoints)
				{
					Console.WriteLine("{0} {1}", description.ServiceType.FullName, endpoint.Address);
				}
			}

			Console.WriteLine("Service host started; press Enter to stop.");

			if (Console.ReadLine() == null)
			{
				Thread.Sleep(Timeout.Infinite);
			}

			host.Close();
		}
	}
}
