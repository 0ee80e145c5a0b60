using System;
using System.Linq;
using SeldeVan.Baf.Core.Ui.Configuration;
using System.Runtime.CompilerServices;
using System.Threading;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Waf.Initializers;

namespace SeldeVan.Baf.Core.Ui
{
    /// <summary>
    /// Starts the client: runs the initializers of the &lt;initializerManager&gt; config, signs the user in (the login
    /// window, or "login &lt;userId&gt; [password]": online with a password, offline without), asks each plugin's action
    /// controller whether its link is visible and enabled or its application must close, opens the application given as
    /// "open &lt;applicationId&gt; [method] [input]" through the UiActionFacade, runs until Enter or "quit", lets the
    /// started initializers finish and disposes them (which runs the shutdown initializers).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            MonoHost.Install();
            StartedInitializer.TrackConfigured();

            using (var initializer = new Initializer())
            {
                if (initializer.InitializeManager == null)
                {
                    Console.WriteLine("No valid <initializerManager> configuration: no initializers run.");
                }
                else
                {
                    foreach (var module in initializer.InitializeManager.Initializers)
                    {
                        Console.WriteLine("Initializer {0} ({1}): {2}, {3}", module.Alias, module.InitializeMode, module.TypeName, module.AssemblyFile);
                    }
                }

                if (args.Length > 1 && args[0] == "login")
                {
                    var password = args.Length > 2 && args[2] != "open" ? args[2] : null;
                    Shell.Login(args[1], password);
                    args = args.Skip(password == null ? 2 : 3).ToArray();
                }
                else
                {
                    Shell.ShowLoginWindow(true, false);
                }

                PrintLinks();

                if (args.Length > 1 && args[0] == "open")
                {
                    Open(args[1], args.Length > 2 ? args[2] : null, args.Length > 3 ? args[3] : null);
                }

                Console.WriteLine("'links' asks the controllers again; Enter or 'quit' stops the shell.");
                string line;
                while ((line = Console.ReadLine()) != null && line.Length > 0 && line != "quit")
                {
                    if (line == "links")
                    {
                        PrintLinks();
                    }
                }

                WaitForInitializers(TimeSpan.FromMinutes(2));
            }

            return 0;
        }

        /// <summary>
        /// Asks each plugin's controller for its link and prints it.
        /// </summary>
        private static void PrintLinks()
        {
            foreach (var plugin in PluginConfigurationSettings.Current.Plugins.Where(p => !string.IsNullOrEmpty(p.ControllerTypeName)))
            {
                try
                {
                    var response = Shell.Invoke(plugin);
                    Console.WriteLine("{0,-28} {1,-6} {2,-8} {3}", plugin.Id, response.BsAction, response.LinkStatus, response.LinkVisibility);
                }
                catch (Exception exception)
                {
                    Console.WriteLine("{0,-28} controller failed: {1}", plugin.Id, exception.GetBaseException().Message);
                }
            }
        }

        /// <summary>
        /// 074 runs the initializers on the thread pool: waits until none of those the shell started runs (or the time
        /// is up). Other pool work, such as a duplex channel's receive loop, is not waited for.
        /// </summary>
        private static void WaitForInitializers(TimeSpan timeout)
        {
            var end = DateTime.Now + timeout;
            do
            {
                Thread.Sleep(200);
            }
            while (StartedInitializer.AnyRunning && DateTime.Now < end);
        }

        /// <summary>
        /// Opens an application as the applications do, through 046's UiActionControl (apart from Main, so the types
        /// with WPF signatures load after MonoHost is installed).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Open(string applicationId, string methodToExecute, string methodInputData)
        {
            new UiActionControl().OpenBusinessService(applicationId, false, methodToExecute, methodInputData);
        }
    }
}
