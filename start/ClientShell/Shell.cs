using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using SeldeVan.Baf.Core.Ui.Configuration;
using SeldeVan.Baf.Core.Ui.Login;
using SeldeVan.Baf.Settings.Ui;
using SeldeVan.Baf.Settings.Ui.Configuration;
using SeldeVan.Baf.Utility.Interfaces.BsAction;
using SeldeVan.Baf.Utility.Interfaces.Login;
using SeldeVan.Baf.Utility.Interfaces.UiAction;
using SeldeVan.Waf.Login.Ui.Views;

namespace SeldeVan.Baf.Core.Ui
{
    /// <summary>
    /// The shell's state: the business services of the plugin configuration with the link state their action
    /// controllers give, the open one, the host's login manager and the login window (078) and settings window (043) it
    /// opens, and the login-finished notification UiActionFacade passes on.
    /// </summary>
    public static class Shell
    {
        private static readonly Dictionary<string, BusinessService> businessServices = new Dictionary<string, BusinessService>();
        private static readonly Dictionary<string, IBsActionController> controllers = new Dictionary<string, IBsActionController>();

        public static event LoginFinishedEventHandler LoginFinished;

        public static string Title => "ClientShell";

        public static Plugin OpenPlugin { get; private set; }

        public static LoginManager LoginManager { get; } = new LoginManager();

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
        /// Opens a business service whose link is active: calls the start member of its application's start class
        /// (methodToExecute picks another member; methodInputData is its argument) and makes it the current one.
        /// A start that fails is reported and leaves the service closed. A settings link opens the settings window on its
        /// modules (methodToExecute: the module shown first).
        /// </summary>
        public static bool Open(string applicationId, string methodToExecute = null, string methodInputData = null)
        {
            var plugin = PluginConfigurationSettings.Current.Plugins.FirstOrDefault(p => p.Id == applicationId);
            var service = GetBusinessService(applicationId);
            if (plugin == null)
            {
                Console.WriteLine("Unknown application {0}", applicationId);
                return false;
            }

            if (service?.CurrentState == BusinessService.State.Disabled)
            {
                return false;
            }

            if (plugin.SettingsModules.Count > 0)
            {
                return OpenSettingsWindow(plugin.SettingsModules, methodToExecute);
            }

            var member = methodToExecute ?? plugin.StartMember;
            try
            {
                var view = Start(plugin, member, methodInputData);
                Console.WriteLine("Opened {0}: {1}.{2} gave {3}", plugin.Title, plugin.StartTypeName, member, view?.GetType().FullName ?? "nothing");
            }
            catch (Exception exception)
            {
                Console.WriteLine("Opening {0} failed: {1}.{2}: {3}", plugin.Title, plugin.StartTypeName, member, exception.GetBaseException().Message);
                return false;
            }

            OpenPlugin = plugin;
            lock (businessServices)
            {
                businessServices[plugin.Id] = new BusinessService(plugin.Id, BusinessService.State.Open, service?.IsLinkVisible ?? true, plugin.Title);
            }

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

        /// <summary>
        /// Signs a user in: online with a password, offline without one (a user of the local user store); a successful
        /// sign-in finishes the login.
        /// </summary>
        public static bool Login(string userId, string password)
        {
            try
            {
                var response = password == null ? LoginManager.LoginOffline(userId) : LoginManager.LoginOnline(userId, password, false);
                Console.WriteLine("Login of {0} {1}: {2}", userId, password == null ? "offline" : "online",
                    response.IsAuthenticated ? "signed in" : response.IsFoundInUserStore ? "refused" : "refused, not in the local user store");
                if (response.IsAuthenticated)
                {
                    FinishLogin(true);
                }

                return response.IsAuthenticated;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Login of {0} failed: {1}", userId, exception.GetBaseException().Message);
                return false;
            }
        }

        /// <summary>
        /// Shows the login window (078) with the host's login manager: to sign in, or to connect the user signed in
        /// offline; a successful sign-in finishes the login. A window that fails to load is reported.
        /// </summary>
        public static bool ShowLoginWindow(bool applicationIsStarting, bool topmost)
        {
            try
            {
                if (ShowLoginWindow(applicationIsStarting, topmost, LoginManager.CurrentUserId) != true)
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("Login window failed: {0}", exception.GetBaseException().Message);
                return false;
            }

            FinishLogin(applicationIsStarting);
            return true;
        }

        /// <summary>
        /// Shows the settings window (043) with the settings group that holds the given modules (every group when none
        /// is given), the active module (else the first given) first; only modules for anonymous users when nobody is
        /// signed in. A window that fails to load is reported.
        /// </summary>
        public static bool OpenSettingsWindow(IList<string> moduleIds, string activeModuleId)
        {
            try
            {
                var group = SettingsConfiguration.Instance.SettingsModules.FirstOrDefault(g => g.Value.Any(m => moduleIds.Contains(m.Id))).Key;
                var active = activeModuleId ?? moduleIds.FirstOrDefault();
                Console.WriteLine("Settings: group {0}, module {1}", group ?? "(all)", active ?? "(first)");
                ShowSettingsWindow(string.IsNullOrEmpty(LoginManager.CurrentUserId), group, active);
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Settings window failed: {0}", exception.GetBaseException().Message);
                return false;
            }
        }

        /// <summary>
        /// Tells the security service and the listeners of LoginFinished (074's OnLoginFinished initializers) that
        /// the login is finished.
        /// </summary>
        private static void FinishLogin(bool applicationStarting)
        {
            LoginManager.LoginFinished(LoginManager.LastResponse);
            LoginFinished?.Invoke(applicationStarting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? ShowLoginWindow(bool applicationIsStarting, bool topmost, string userId)
        {
            ILoginWindow window = new LoginWindow();
            if (userId.Length == 0)
            {
                window.PrepareToLogin(LoginManager, applicationIsStarting);
            }
            else
            {
                window.PrepareToConnectUser(LoginManager, userId);
            }

            window.Topmost = topmost;
            return window.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowSettingsWindow(bool anonymousUser, string group, string activeModuleId)
        {
            new SettingsWindow(anonymousUser, group, activeModuleId).ShowDialog();
        }

        private static object Start(Plugin plugin, string member, string input)
        {
            var type = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugin.StartAssemblyFile)).GetType(plugin.StartTypeName, true);
            var arguments = input == null ? new object[0] : new object[] { input };
            if (member == ".ctor")
            {
                return Activator.CreateInstance(type, arguments);
            }

            var method = type.GetMethods().First(m => m.Name == member && m.GetParameters().Length == arguments.Length);
            return method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), arguments);
        }

        /// <summary>One controller per plugin, kept for the shell's life: its rules compare with the product it saw last.</summary>
        private static IBsActionController CreateController(Plugin plugin)
        {
            lock (controllers)
            {
                IBsActionController controller;
                if (!controllers.TryGetValue(plugin.Id, out controller))
                {
                    var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugin.ControllerAssemblyFile));
                    controllers[plugin.Id] = controller = (IBsActionController)Activator.CreateInstance(assembly.GetType(plugin.ControllerTypeName, true));
                }

                return controller;
            }
        }
    }
}
