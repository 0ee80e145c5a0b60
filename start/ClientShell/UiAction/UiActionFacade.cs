using System;
using System.Collections.Generic;
using System.Windows.Media;
using SeldeVan.Baf.Utility.Interfaces.UiAction;

namespace SeldeVan.Baf.Core.Ui.UiAction
{
    /// <summary>
    /// The shell side of 046's UiActionControl, which creates it by this name from the entry assembly: the current
    /// business service, the business services and their state, and the login-finished notification, from the shell.
    /// The status bar of this console shell is the console.
    /// </summary>
    public class UiActionFacade : IUiActionControl
    {
        public event LoginFinishedEventHandler LoginFinished
        {
            add { Shell.LoginFinished += value; }
            remove { Shell.LoginFinished -= value; }
        }

        public string ApplicationName => Shell.OpenPlugin != null ? Shell.OpenPlugin.Title : Shell.Title;

        public string ApplicationId => Shell.OpenPlugin?.Id;

        public bool IsHelpAvailable => false;

        public bool IsAvailable => true;

        public void ConnectCurrentUser(bool async)
        {
            this.ConnectCurrentUser(async, false);
        }

        public void ConnectCurrentUser(bool async, bool topmost)
        {
            Shell.ShowLoginWindow(false, topmost);
        }

        public void DisconnectCurrentUser(bool async)
        {
            Console.WriteLine("Logout: sign out through the security service; this shell has no login window.");
        }

        public void SetCurrentScopeMessage(List<string> message)
        {
            Console.WriteLine("[{0}] {1}", this.ApplicationName, string.Join(" ", message ?? new List<string>()));
        }

        public void SetCurrentScopeStatus(ImageSource imageSource, string message, string toolTip)
        {
            Console.WriteLine("[{0}] {1}", this.ApplicationName, message);
        }

        public void CurrentContextIsUpdated()
        {
        }

        public bool OpenBusinessService(string applicationId, bool reload)
        {
            return Shell.Open(applicationId);
        }

        public bool OpenBusinessService(string applicationId, bool reload, string methodToExecute, string methodInputData = null)
        {
            return Shell.Open(applicationId, methodToExecute, methodInputData);
        }

        public bool CloseBusinessService(string applicationId)
        {
            return Shell.Close(applicationId);
        }

        public void OpenSettingsWindow(List<string> moduleIds, string activeModuleId)
        {
            Shell.OpenSettingsWindow(moduleIds ?? new List<string>(), activeModuleId);
        }

        public void ShowHelp(string helpShortcutId)
        {
        }

        public IList<BusinessService> GetBusinessServices()
        {
            return Shell.BusinessServices;
        }

        public BusinessService GetBusinessServiceById(string appId)
        {
            return Shell.GetBusinessService(appId);
        }
    }
}
