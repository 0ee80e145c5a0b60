/*
 * Console program that synchronizes a user store and reports the outcome only through its exit
 * code. Main installs an assembly-resolve handler that probes folders under the installation path.
 * Start then runs Run, retrying it once after 10 seconds when it throws. Run parses six arguments
 * and waits for the named Windows service to run. It then sends the cookie through Communication,
 * asks the service monitor over WCF to start user services, synchronizes the user store and logs
 * off. Given the single argument "/StartUserServiceTest", it instead runs an interactive check
 * that shows message boxes.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using SeldeVan.Baf.Utility.Interfaces.Authorization;
using SeldeVan.Installer.SybeNiaSynchronization.Properties;
using SeldeVan.Installer.SybeNiaSynchronization.Proxies;
using SeldeVan.Waf.Authorization;

namespace SeldeVan.Installer.SybeNiaSynchronization
{
	public class Program
	{
		private enum SybeNiaSyncStatusCode
		{
			/// <summary>
			/// These values are the process exit codes; LoginSucceeded (4) is only printed and is
			/// never passed to Environment.Exit.
			/// </summary>
			LoginFailed = 1,
			SyncFailed = 2,
			IncompleteArgs = 3,
			LoginSucceeded = 4,
			UnknownError = 10
		}

		/// <summary>
		/// This counts total attempts: 2 means the first run plus one retry. The counter is static,
		/// so the recursive Start calls share it.
		/// </summary>
		private const int MaxRetries = 2;
		private static int currentRetry;

		/// <summary>
		/// Description: SybeNiaSynchronization start point.
		/// </summary>
		/// <param name="args">
		/// args[0] = userName from Tench Tool Core.exe
		/// args[1] = SendserviceName
		/// args[2] = timeout
		/// args[3] = serializedCookieString
		/// args[4] = cookieUrl string
		/// args[5] = authemethod
		/// </param>
		public static void Main(string[] args)
		{
			// Registering the handler before Start lets the types Run uses from assemblies outside
			// the executable's folder be resolved when they are first needed.
			AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
			Start(args);
		}

		/// <summary>
		/// Probes SharedDlls, then Authorization, then SybeNia, then the installation root, and
		/// loads the first file that exists. It returns null when none exists, so the load then
		/// fails as usual.
		/// </summary>
		private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			try
			{
				// Only the simple name is used, so the version and public key requested are
				// ignored.
				string requiredAssemblyName = new AssemblyName(args.Name).Name;

				string assemblyPath = Path.Combine(TechToolCoreInstallationPath, "SharedDlls\\" + requiredAssemblyName + ".dll");

				if (!File.Exists(assemblyPath))
				{
					assemblyPath = Path.Combine(TechToolCoreInstallationPath, "Authorization\\" + requiredAssemblyName + ".dll");
				}

				if (!File.Exists(assemblyPath))
				{
					assemblyPath = Path.Combine(TechToolCoreInstallationPath, "SybeNia\\" + requiredAssemblyName + ".dll");
				}

				if (!File.Exists(assemblyPath))
				{
					assemblyPath = Path.Combine(TechToolCoreInstallationPath, requiredAssemblyName + ".dll");
				}

				if (!File.Exists(assemblyPath))
				{
					Console.WriteLine("[SybeNiaSynchronization] Unable to resolve Assembly: " + args.Name);
					return null;
				}

				Console.WriteLine("[SybeNiaSynchronization] Resolving Assembly: " + args.Name);
				Console.WriteLine("[SybeNiaSynchronization] Loading Assembly from: " + assemblyPath);
				return Assembly.LoadFrom(assemblyPath);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public static string TechToolCoreInstallationPath
		{
			get
			{
				// On a 64-bit OS this looks under Program Files (x86), otherwise under Program
				// Files.
				if (Environment.Is64BitOperatingSystem)
				{
					return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"Tech Tool\Tech Tool\");
				}

				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Tech Tool\Tech Tool\");
			}
		}

		private static void Start(string[] args)
		{
			try
			{
				Run(args);
				return;
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("[SybeNiaSynchronization] " + ex.Message + " " + ex.ToString());
				// Example: the first failure sets the counter to 1, so Start sleeps and calls
				// itself again. A second failure sets it to 2 and the process exits with 1 or 10.
				currentRetry++;

				if (currentRetry == MaxRetries)
				{
					// Only the exception Run throws for a failed login carries this message; any
					// other error on the last attempt exits with UnknownError (10).
					if (ex.Message == "LoginFailed")
					{
						Environment.Exit((int)SybeNiaSyncStatusCode.LoginFailed);
					}
					Environment.Exit((int)SybeNiaSyncStatusCode.UnknownError);
				}
				else
				{
					Thread.Sleep(10000);
					Start(args);
				}
			}
			finally
			{
				// When a Run attempt returns normally, the process exits with 0.
				Environment.Exit(0);
			}
		}

		private static void Run(string[] args)
		{
			string userName = string.Empty;
			string serviceName = string.Empty;
			int timeout = 0;
			string serializedCookieString = string.Empty;
			string cookieUrl = string.Empty;
			string authenticationMethod = string.Empty;

			// At least six arguments are needed; any after the sixth are ignored.
			if (args.Length > 5)
			{
				userName = args[0];
				serviceName = args[1];
				// A non-numeric timeout becomes 60 seconds. A negative number is kept and makes
				// ServiceChecker wait with no limit.
				if (!(Int32.TryParse(args[2], out timeout)))
				{
					timeout = 60;
				}
				serializedCookieString = args[3];
				cookieUrl = args[4];
				authenticationMethod = args[5];
			}
			else
			{
				// The timeout is still 0 here, so the service is checked once and then given one
				// 1-second pause.
				if ((args.Length == 1) && (args[0] == "/StartUserServiceTest"))
				{
					MessageBox.Show("Before Start TorronixTechToolServiceController");
					IServiceController iServiceController = new WindowsServiceController("TorronixTechToolServiceController");
					ServiceChecker serviceChecker2 = new ServiceChecker(iServiceController);
					if (serviceChecker2.WaitForServiceStart(timeout))
					{
						MessageBox.Show("serviceChecker2.WaitForServiceStart(timeout)) returns TRUE");
					}
					else
					{
						MessageBox.Show("serviceChecker2.WaitForServiceStart(timeout)) returns FALSE");
					}

					MessageBox.Show("After Start TorronixTechToolServiceController");

					MessageBox.Show("Before StartUserService");
					StartUserService(@"http://localhost:8891/ServiceMonitorService");
					MessageBox.Show("After StartUserService");
					return;
				}
				else
				{
					// Nothing was parsed in this branch, so the empty and zero values are logged.
					// Only the cookie string's length is written.
					Console.Error.WriteLine("[SybeNiaSynchronization] Arguments: User: {0}, serviceName: {1}, timeout: {2}, length of serializedCookieString: {3}, cookieUrl: {4}, AuthenticationMethod: {5}.",
					userName, serviceName, timeout, serializedCookieString.Length, cookieUrl, authenticationMethod);

					Environment.Exit((int)SybeNiaSyncStatusCode.IncompleteArgs);
				}
			}

			Communication communicationLogic = new Communication();
			IServiceFactory serviceFactory = new ServiceFactory();
			IAuthorizationManager authmanager = new AuthorizationManager();
			IServiceController iServiceController1 = new WindowsServiceController(serviceName);
			ServiceChecker serviceChecker = new ServiceChecker(iServiceController1);

			bool setSecurityCookieSuccess = false;

			try
			{
				// If the service is not running in time, no cookie is sent, the success flag stays
				// false and the run ends below as a failed login.
				if (serviceChecker.WaitForServiceStart(timeout))
				{
					var userManager = new UserManager(serviceFactory);
					setSecurityCookieSuccess = communicationLogic.SetSecurityCookie(serializedCookieString, cookieUrl, userName, userManager, authenticationMethod);
				}

				// This is called whatever the login result was, and its errors are swallowed
				// inside. A fixed 5-second pause follows before the synchronization call.
				StartUserService(@"http://localhost:8891/ServiceMonitorService");
				Thread.Sleep(5000);

				if (setSecurityCookieSuccess)
				{
					Console.WriteLine("[SybeNiaSynchronization] {0}.", SybeNiaSyncStatusCode.LoginSucceeded);

					// If this call throws, Logoff is skipped and the catch below exits with
					// SyncFailed, since the login had succeeded.
					SeldeVan.Baf.Utility.Interfaces.Authorization.SynchronizationStatusCode successfulSynchronization = communicationLogic.SynchronizeWithWelvolio(userName, authmanager);

					communicationLogic.Logoff();

					// Both Synchronized and NoChanges count as success; every other status exits
					// with SyncFailed (2).
					if (successfulSynchronization == SynchronizationStatusCode.Synchronized ||
						successfulSynchronization == SynchronizationStatusCode.NoChanges)
					{
						Console.WriteLine("[SybeNiaSynchronization] SynchronizationStatusCode from Welvolio after sync call: {0}.", successfulSynchronization);
					}
					else
					{
						Console.Error.WriteLine("[SybeNiaSynchronization] SynchronizationStatusCode from Welvolio after sync call: {0}.", successfulSynchronization);
						Environment.Exit((int)SybeNiaSyncStatusCode.SyncFailed);
					}
				}
				else
				{
					throw new Exception("LoginFailed");
				}
			}
			catch (Exception exception)
			{
				Console.WriteLine("[SybeNiaSynchronization] Synchronization failed: {0}.", exception.Message);
				if (!setSecurityCookieSuccess)
				{
					// a failed login goes to Start, which retries once and then exits with LoginFailed
					throw;
				}
				// Failures after a successful login are not retried.
				Environment.Exit((int)SybeNiaSyncStatusCode.SyncFailed);
			}
			finally
			{
				// Releases only the service controller handle; the Windows service itself keeps
				// running.
				serviceChecker.ShutDown();
				Console.WriteLine("[SybeNiaSynchronization] serviceChecker closed.");
			}
		}

		/// <summary>
		/// Builds, by reflection on SeldeVan.Baf.Utility.dll loaded from SharedDlls, a
		/// ChannelFactory for IServiceMonitorService. It uses WSHttpBinding with MTOM encoding and
		/// message security with Windows credentials, with delegation allowed. It calls
		/// StartUserServices with a newly constructed request, then closes the channel and the
		/// factory. Every exception is only logged, so this step never changes the exit code.
		/// </summary>
		private static void StartUserService(string ServiceMonitorServiceEndpointAddress)
		{
			try
			{
				Console.WriteLine("[SybeNiaSynchronization] StartUserService called.");
				string file = Path.Combine(TechToolCoreInstallationPath, @"SharedDlls\SeldeVan.Baf.Utility.dll");
				Assembly assembly = Assembly.LoadFrom(file);
				Type asmType01 = assembly.GetType("SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.IServiceMonitorService");
				var asmRequest = Activator.CreateInstance(assembly.GetType("SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts.StartUserServicesRequest"));
				Type typeFactory = typeof(ChannelFactory<>);
				Type[] typeArgs = { asmType01 };
				Type makeme = typeFactory.MakeGenericType(typeArgs);
				WSHttpBinding binding = new WSHttpBinding();
				binding.MessageEncoding = WSMessageEncoding.Mtom;
				binding.Security.Mode = SecurityMode.Message;
				binding.Security.Message.ClientCredentialType = MessageCredentialType.Windows;
				// Passing the binding picks the ChannelFactory<T>(Binding) constructor.
				var factory = Activator.CreateInstance(makeme, new[] { binding });
				PropertyInfo pi = factory.GetType().GetProperty("Credentials");
				var creds = pi.GetValue(factory, null);
				PropertyInfo winInfo = creds.GetType().GetProperty("Windows");
				var windows = winInfo.GetValue(creds, null);
				PropertyInfo allowInfo = windows.GetType().GetProperty("AllowedImpersonationLevel");
				// Reaches Credentials.Windows.AllowedImpersonationLevel through reflection and
				// sets it to Delegation.
				allowInfo.SetValue(windows, System.Security.Principal.TokenImpersonationLevel.Delegation, null);

				var endpointAddress = new EndpointAddress(ServiceMonitorServiceEndpointAddress);
				// Selects the CreateChannel overload that takes only an EndpointAddress.
				MethodInfo createMethod = makeme.GetMethod("CreateChannel", new[] { typeof(EndpointAddress) });

				object stub = createMethod.Invoke(factory, new object[] { endpointAddress });
				MethodInfo startMethod = asmType01.GetMethod("StartUserServices");
				startMethod.Invoke(stub, new object[] { asmRequest });

				var client = (IClientChannel)stub;
				client.Close();
				((ICommunicationObject)factory).Close();
			}
			catch (Exception exception)
			{
				Console.WriteLine("[SybeNiaSynchronization] StartUserService failed: {0}.", exception.Message);
			}
		}
	}
}
