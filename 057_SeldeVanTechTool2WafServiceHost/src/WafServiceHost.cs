/*
 * Hosts WCF services whose assembly and type come from the configured module list, with one
 * ServiceHost per type. Construction subscribes to application exit, loads every module, then
 * opens all hosts, and exit closes them. A null Host on a Service means it is not open, and
 * OpenHost, Close and the fault handler all rely on this.
 */
using System;
using System.Collections;
using System.Reflection;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using SeldeVan.TechTool2.WafServiceHost.Configuration;
using System.Windows.Forms;

namespace SeldeVan.TechTool2.WafServiceHost
{
	public class WafServiceHost
	{
		/// <summary>
		/// Service entries in configuration order, filled once by LoadServiceModules.
		/// </summary>
		private ArrayList services = new ArrayList();

		public WafServiceHost()
		{
			Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
			LoadServiceModules();
			Open();
		}

		private void LoadServiceModules()
		{
			string[] pathAndClass;
			string[] assemblyAndType;

			foreach (string serviceModule in ServiceHostConfigurationSettings.Current.ServiceModules)
			{
				try
				{
					// Entries look like path#type?rest. For example, Mods\Svc.dll#Ns.Svc?x gives
					// assembly Mods\Svc.dll and type Ns.Svc, and the part after ? is unused.
					// Entries without exactly one # are skipped without error.
					pathAndClass = serviceModule.Split('#');

					if (pathAndClass.Length == 2)
					{
						assemblyAndType = pathAndClass[1].Split('?');


						// pathAndClass[0], should contain our service assembly.

						string assemblyPath = pathAndClass[0];

						if (!Path.IsPathRooted(assemblyPath))
						{
							// Path is not rooted, so resolve it against the current directory.
							assemblyPath = Path.GetFullPath(assemblyPath);
						}

						Assembly assembly = Assembly.LoadFile(assemblyPath);

						bool ignoreCase = true;

						bool throwOnError = true;

						// throwOnError makes a missing type throw instead of returning null, so
						// the failure reaches the catch below.
						Type type = assembly.GetType(assemblyAndType[0], throwOnError, ignoreCase);


						services.Add(new Service(type));
					}
				}
				catch (Exception ex)
				{
					// Rethrowing stops the loop, so later modules are not loaded and the
					// constructor fails.
					throw new ApplicationException(serviceModule + " has an invalid path or cless name", ex);
				}
			}
		}

		public ArrayList GetDescriptions()
		{
			ArrayList arrayList = new ArrayList();


			foreach (Service service in services)
			{
				arrayList.Add(service.Host.Description);
			}

			return arrayList;
		}

		public void Open()
		{
			foreach (Service service in services)
			{
				OpenHost(service);
			}
		}

		private void OpenHost(Service service)
		{
			// Creating a host only when Host is null lets Open skip hosts that are already
			// running.
			if (service.Host == null)
			{
				service.Host = new ServiceHost(service.Type);

				foreach (IServiceBehavior behavior in service.Host.Description.Behaviors)
				{
					if (behavior is ServiceBehaviorAttribute)
					{
						ServiceBehaviorAttribute sba = (ServiceBehaviorAttribute)behavior;

						//
						// Take full control over async methods.
						// The sync context switching ruins performance and scalability completely.
						//
						sba.UseSynchronizationContext = false;

						//
						// If no namespace is declared in ServiceBehavior, use the one from the 
						// endpoint bindings, stopping at the first BasicHttpBinding found.
						//
						if (String.IsNullOrEmpty(sba.Namespace))
						{
							// Later endpoints overwrite earlier namespaces until an endpoint on a
							// BasicHttpBinding is reached. For example, NetTcp with A, then
							// BasicHttp with B, then WSHttp with C leaves B.
							foreach (ServiceEndpoint endpoint in service.Host.Description.Endpoints)
							{
								if (!String.IsNullOrEmpty(endpoint.Binding.Namespace))
								{
									sba.Namespace = endpoint.Binding.Namespace;

									if (endpoint.Binding is BasicHttpBinding)
									{
										break;
									}
								}
							}
						}
					}
				}

				// Lets Host_Faulted match this host and replace it.
				service.Host.Faulted += new EventHandler(Host_Faulted);
				service.Host.Open();
			}
		}

		public void Close()
		{
			foreach (Service service in services)
			{
				if (service.Host != null)
				{
					service.Host.Close();
					// Clearing Host lets a later Open create a new ServiceHost, since a closed one
					// cannot be reopened.
					service.Host = null;
				}
			}
		}

		private void Host_Faulted(object sender, EventArgs e)
		{
			ServiceHost faultedHost = (ServiceHost)sender;

			foreach (Service service in services)
			{
				if (service.Host == faultedHost)
				{
					// Abort is used rather than Close because a faulted host cannot close cleanly,
					// and nulling Host makes OpenHost build a replacement.
					service.Host.Abort();
					service.Host = null;
					OpenHost(service);
					break;
				}
			}
		}

		private class Service
		{
			private Type type = null;
			private ServiceHost host = null;

			public Service(Type type)
			{
				this.type = type;
			}

			public Type Type
			{
				get { return type; }
				set { type = value; }
			}

			public ServiceHost Host
			{
				get { return host; }
				set { host = value; }
			}
		}

		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			Close();
		}

	}
}
