using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SeldeVan.Baf.Core.Ui.Configuration;
using SeldeVan.Baf.Utility.Interfaces.BsAction;
using SeldeVan.Baf.Utility.Interfaces.UiAction;

namespace SeldeVan.Baf.Core.Ui
{
    /// <summary>
    /// The shell's state: the business services of the plugin configuration with the link state their action
    /// controllers give, the open one, and the login-finished notification UiActionFacade passes on.
    /// </summary>
    public static class Shell
    {
        private static readonly Dictionary<string, BusinessService> businessServices = new Dictionary<string, BusinessService>();

        public static event LoginFinishedEventHandler LoginFinished;

        public static string Title => "ClientShell";

        public static Plugin OpenPlugin { get; private set; }

        public static IList<BusinessService> BusinessServices
        {
            get { lock (businessServices) return businessServices.Values.ToList(); }
        }

        public static BusinessService GetBusinessService(string id)
        {
            lock (businessServices)
            {
                BusinessService service;
                return businessServices.TryGetValue(id, out service) ? service : null;
            }
        }

        /// <summary>
        /// Asks the plugin's action controller for its link and records the business service's state.
        /// </summary>
        public static BsActionResponse Invoke(Plugin plugin)
        {
            var controller = CreateController(plugin);
            var response = controller.Invoke();

            lock (businessServices)
            {
                var state = response.LinkStatus == LinkStatus.Disabled
                    ? BusinessService.State.Disabled
                    : OpenPlugin == plugin && response.BsAction != BsAction.Close ? BusinessService.State.Open : BusinessService.State.Closed;
                if (response.BsAction == BsAction.Close && OpenPlugin == plugin)
                {
                    OpenPlugin = null;
                }

                businessServices[plugin.Id] = new BusinessService(plugin.Id, state, response.LinkVisibility == LinkVisibility.Visible, plugin.Title);
            }

            return response;
        }

        /// <summary>
        /// Opens a business service whose link is active (no application window in this shell: it becomes the current one).
        /// </summary>
        public static bool Open(string applicationId)
        {
            var plugin = PluginConfigurationSettings.Current.Plugins.FirstOrDefault(p => p.Id == applicationId);
            var service = GetBusinessService(applicationId);
            if (plugin == null || service == null || service.CurrentState == BusinessService.State.Disabled)
            {
                return false;
            }

            OpenPlugin = plugin;
            lock (businessServices)
            {
                businessServices[plugin.Id] = new BusinessService(plugin.Id, BusinessService.State.Open, service.IsLinkVisible, plugin.Title);
            }

            Console.WriteLine("Opened {0}", plugin.Title);
            return true;
        }

        public static bool Close(string applicationId)
        {
            var service = GetBusinessService(applicationId);
            if (service == null || service.CurrentState != BusinessService.State.Open)
            {
                return false;
            }

            OpenPlugin = null;
            lock (businessServices)
            {
                businessServices[applicationId] = new BusinessService(applicationId, BusinessService.State.Closed, service.IsLinkVisible, service.Title);
            }

            Console.WriteLine("Closed {0}", service.Title);
            return true;
        }

        private static IBsActionController CreateController(Plugin plugin)
        {
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugin.ControllerAssemblyFile));
            return (IBsActionController)Activator.CreateInstance(assembly.GetType(plugin.ControllerTypeName, true));
        }
    }
}
