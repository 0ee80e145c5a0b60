using System;
using System.Linq;
using SeldeVan.Baf.Core.Ui.Configuration;
using System.Runtime.CompilerServices;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Waf.Initializers;

namespace SeldeVan.Baf.Core.Ui
{
    /// <summary>
    /// Starts the client: runs the initializers of the &lt;initializerManager&gt; config, asks each plugin's action
    /// controller whether its link is visible and enabled or its application must close, opens the application given as
    /// "open &lt;applicationId&gt; [method] [input]" through the UiActionFacade, and on exit disposes the initializers
    /// (which runs the shutdown initializers).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            MonoHost.Install();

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

                if (args.Length > 1 && args[0] == "open")
                {
                    Open(args[1], args.Length > 2 ? args[2] : null, args.Length > 3 ? args[3] : null);
                }
            }

            return 0;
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
